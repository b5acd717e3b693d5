// 程序文件引用了以下命名空间，但没有使用其中的类型
namespace GenericHid.Enums
{
}

namespace GenericHid.NewLogger
{
}

namespace Skin
{
}
