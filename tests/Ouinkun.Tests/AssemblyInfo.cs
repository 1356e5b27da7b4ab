using Xunit;

// The forms share one X display and the form's static timer.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
