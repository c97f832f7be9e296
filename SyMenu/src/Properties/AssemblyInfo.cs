using System.Runtime.CompilerServices;

// The tests drive the single-instance pipe (NamedPipeHelper) as Program.Main does.
[assembly: InternalsVisibleTo("SyMenu.Tests")]
