using Xunit;

// SyMenu keeps its configuration in static helpers: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
