using Xunit;

// The tests start processes and stand-ins of their own; one at a time keeps the machine calm.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
