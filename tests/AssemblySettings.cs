using Xunit;

// The tests share one display and the program's saved files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
