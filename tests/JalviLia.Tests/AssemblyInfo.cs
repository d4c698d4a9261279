using Xunit;

// The program computes new keys as MAX + 1, as it does for its users one at a time: the tests
// share one database, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
