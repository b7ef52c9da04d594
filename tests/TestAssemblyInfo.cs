// Tests share one process: several start child domains or processes and write the same log file,
// and Mono's runtime is not steady under test classes run side by side, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
