using Xunit;

// Tests share the program's static state (settings, current user, database path): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
