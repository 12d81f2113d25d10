using Xunit;

// The program keeps its state in static classes and its windows on one thread, so tests run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
