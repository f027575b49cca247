using Xunit;

// The tests share one database and the process-wide caches, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
