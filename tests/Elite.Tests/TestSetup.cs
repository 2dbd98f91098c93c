using Xunit;

// The forms and the stand-in sound card are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
