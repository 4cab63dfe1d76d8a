/*
 * Tests C# binding types reading and calling Java objects of the in-process VM. Wrap puts each
 * Java object in the reference table and hands it to GetObject, so the asserts also check which
 * wrapper or invoker GetObject chooses by Java class name. Results are compared with the Java
 * object's own fields. Where a wrapper is new, its handle is resolved back to the Java object to
 * test identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Firebase.JobDispatcher;
using Xunit;
using JavaSide = com.firebase.jobdispatcher;

// The stand-in's Java VM is single-threaded, as its calls run in place.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Xamarin.Firebase.JobDispatcher.Tests
{
	// The binding calling Java objects.
	public class CSharpCallsJavaTests {
		// Hands a Java object to C#, as a Java call's result is.
		internal static T Wrap<T> (object javaObject) where T : class, IJavaObject =>
			Java.Lang.Object.GetObject<T> (JavaVm.NewLocalRef (javaObject), JniHandleOwnership.TransferLocalRef);

		[Fact]
		public void JobParametersReadWhatTheJavaJobHolds ()
		{
			var job = new JavaSide.Job {
				tag = "sync", service = "SyncService", extras = new android.os.Bundle (), lifetime = JavaSide.Lifetime.FOREVER,
				recurring = true, trigger = new JavaSide.JobTrigger.ExecutionWindowTrigger (30, 60), retryStrategy = new JavaSide.RetryStrategy (),
				constraints = new [] { 1, 4 }, replaceCurrent = false, triggerReason = new JavaSide.TriggerReason (),
			};
			// The Java Job has no managed peer, so GetObject builds a fresh wrapper, picked by the
			// Java names of Job and its superclasses, or the interface's invoker if none matches.
			var parameters = Wrap<IJobParameters> (job);

			Assert.Equal ("sync", parameters.Tag);
			Assert.Equal ("SyncService", parameters.Service);
			// Extras comes back as a new wrapper, so identity is checked on the Java object behind
			// its handle, not on the wrapper.
			Assert.Same (job.extras, JavaVm.Resolve (parameters.Extras.Handle));
			Assert.Equal (Lifetime.Forever, parameters.Lifetime);
			Assert.True (parameters.IsRecurring);
			// IsType proves GetObject chose the nested class registered under the Java trigger's
			// own name, not a plain JobTrigger wrapper.
			var window = Assert.IsType<JobTrigger.ExecutionWindowTrigger> (parameters.Trigger);
			Assert.Equal ((30, 60), (window.WindowStart, window.WindowEnd));
			Assert.Same (job.retryStrategy, JavaVm.Resolve (parameters.RetryStrategy.Handle));
			Assert.Equal (new [] { 1, 4 }, parameters.GetConstraints ());
			Assert.False (parameters.ShouldReplaceCurrent ());
			Assert.Same (job.triggerReason, JavaVm.Resolve (parameters.TriggerReason.Handle));
		}

		[Fact]
		public void DriverSchedulesAndCancelsOnTheJavaDriver ()
		{
			var java = new JavaSide.GooglePlayDriver (available: true);
			var driver = Wrap<IDriver> (java);

			Assert.True (driver.IsAvailable);
			// Each call returns 0, the Java driver's RESULT_SUCCESS, and keys the job by tag in
			// java.jobs.
			Assert.Equal (0, driver.Schedule (Wrap<Job> (new JavaSide.Job { tag = "sync" })));
			Assert.Equal (0, driver.Schedule (Wrap<Job> (new JavaSide.Job { tag = "upload" })));
			Assert.Equal (0, driver.Cancel ("sync"));
			// Cancelling "sync" leaves only "upload" in the Java driver's map, so the tag reached
			// cancel unchanged.
			Assert.Equal (new [] { "upload" }, java.jobs.Keys);
			Assert.Equal (0, driver.CancelAll ());
			Assert.Empty (java.jobs);
			Assert.Same (java.getValidator (), JavaVm.Resolve (driver.Validator.Handle));
		}

		[Fact]
		public void JobFinishedReachesTheJavaCallback ()
		{
			var java = new JavaSide.ResultCallback ();
			// ResultCallback has no peer, so the call goes through the wrapper to the Java
			// jobFinished(int), which records the int.
			Wrap<IJobCallback> (java).JobFinished (JobService.ResultFailRetry);

			Assert.Equal (new [] { JobService.ResultFailRetry }, java.results);
		}

		[Fact]
		public void ExecutionWindowTriggerMadeInCSharpReportsItsWindow ()
		{
			// Made from C#, so the Java object is created first and the getters then read back
			// what the constructor was given.
			var trigger = new JobTrigger.ExecutionWindowTrigger (30, 60);

			Assert.IsType<JavaSide.JobTrigger.ExecutionWindowTrigger> (JavaVm.Resolve (trigger.Handle));
			Assert.Equal ((30, 60), (trigger.WindowStart, trigger.WindowEnd));
		}

		[Fact]
		public void TriggersFromJavaComeBackAsTheirOwnClasses ()
		{
			// Two distinct Java objects, so the order and identity of the wrapped Uris can be
			// checked one by one.
			var uris = new List<JavaSide.ObservedUri> { new (), new () };

			Assert.IsType<JobTrigger.ImmediateTrigger> (Wrap<JobTrigger> (new JavaSide.JobTrigger.ImmediateTrigger ()));
			var trigger = Assert.IsType<JobTrigger.ContentUriTrigger> (Wrap<JobTrigger> (new JavaSide.JobTrigger.ContentUriTrigger (uris)));
			Assert.Equal (uris, trigger.Uris.Select (uri => JavaVm.Resolve (uri.Handle)));
		}

		[Fact]
		public void LifetimeMakesItsJavaObjectAndSharesItsConstants ()
		{
			Assert.IsType<JavaSide.Lifetime> (JavaVm.Resolve (new Lifetime ().Handle));
			// The binding's constants must equal the Java values 1 and 2.
			Assert.Equal ((JavaSide.Lifetime.UNTIL_NEXT_BOOT, JavaSide.Lifetime.FOREVER), (Lifetime.UntilNextBoot, Lifetime.Forever));
		}

		[Fact]
		public void InvokersRefuseAJavaObjectOfAnotherType ()
		{
			var trigger = new JavaSide.JobTrigger.ImmediateTrigger ();

			// ImmediateTrigger is not a Driver, so the wrapper refuses it instead of failing later
			// on a missing method.
			var refused = Assert.Throws<InvalidCastException> (() => Wrap<IDriver> (trigger));
			// The message names both Java classes, the nested trigger with '$' as JNI names it.
			Assert.Equal ("Unable to convert instance of type 'com.firebase.jobdispatcher.JobTrigger$ImmediateTrigger' to type 'com.firebase.jobdispatcher.Driver'.", refused.Message);
			Assert.Throws<InvalidCastException> (() => Wrap<IJobParameters> (trigger));
			Assert.Throws<InvalidCastException> (() => Wrap<IJobCallback> (trigger));
		}
	}
}
