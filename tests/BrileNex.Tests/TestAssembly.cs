using Xunit;

// The tests drive WinForms and one in-process server on a fixed port: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
