// The library as an app uses it: the app's JobService subclass, handed a job for each tag given.
// On a device Android and the Java dispatcher do the handing; here the stand-in's Java side
// (stubs/Mono.Android) does.
using System;
using Android.Runtime;
using Firebase.JobDispatcher;
using JavaSide = com.firebase.jobdispatcher;

if (args.Length == 0) {
	Console.WriteLine ("usage: dotnet run --project example -- TAG...");
	return;
}

var service = new SyncService ();
var javaService = (JavaSide.JobService) JavaVm.Resolve (service.Handle);
for (int i = 0; i < args.Length; i++) {
	var callback = new JavaSide.ResultCallback ();
	javaService.start (new JavaSide.Job { tag = args [i], trigger = new JavaSide.JobTrigger.ExecutionWindowTrigger (60 * i, 60 * i + 30) }, callback);
	Console.WriteLine ($"{args [i]}: the callback got result {string.Join (", ", callback.results)}");
}

var driver = Java.Lang.Object.GetObject<IDriver> (JavaVm.NewLocalRef (new JavaSide.GooglePlayDriver (available: true)), JniHandleOwnership.TransferLocalRef);
var first = Java.Lang.Object.GetObject<Job> (JavaVm.NewLocalRef (new JavaSide.Job { tag = args [0] }), JniHandleOwnership.TransferLocalRef);
Console.WriteLine ($"driver: available {driver.IsAvailable}, schedule {args [0]} -> {driver.Schedule (first)}, cancel {args [0]} -> {driver.Cancel (args [0])}");

class SyncService : JobService {
	public override bool OnStartJob (IJobParameters job)
	{
		var window = (JobTrigger.ExecutionWindowTrigger) job.Trigger;
		Console.WriteLine ($"{job.Tag}: started, window {window.WindowStart}-{window.WindowEnd} s");
		JobFinished (job, false);
		return true;
	}

	public override bool OnStopJob (IJobParameters job) => false;
}
