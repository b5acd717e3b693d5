# make test: 构建全部项目并在 Xvfb 下用 Mono 运行所有测试
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
TESTDLL = tests/Alvovo.Tests/bin/Debug/net48/Alvovo.Tests.dll

build:
	dotnet build tests/Alvovo.Tests

test: build
	MONO_IOMAP=all ALSA_CONFIG_PATH=$(CURDIR)/stubs/Sound/asound.conf xvfb-run -a -s "-screen 0 1280x1024x24" mono $(XUNIT) $(TESTDLL) -parallel none -noshadow

.PHONY: build test
