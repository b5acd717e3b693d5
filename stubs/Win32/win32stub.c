/* Stand-in for Windows under Mono: placeholder unit until the calls are added. */
