/*
 * Tests Java code of the in-process VM calling C# types as an app writes them. The test resolves
 * each managed object's handle to its Java object and hands that to the Java side. The Java side's
 * JavaVm.Call, start and stop then reach the C# members through the connectors that their bound
 * [Register] attributes name. Recording fields on the C# types let the asserts see what arrived,
 * and Java's returns are checked against what the C# members answered. One test goes the other
 * way: it wraps a Java-only JobService subclass to show that its invoker forwards C# calls to Java
 * methods.
 */
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Firebase.JobDispatcher;
using Xunit;
using JavaSide = com.firebase.jobdispatcher;

namespace Xamarin.Firebase.JobDispatcher.Tests
{
	// Java calling what an app implements in C#: its JobService, drivers, callbacks and job parameters.
	public class JavaCallsCSharpTests {
		/// <summary>
		/// The cast below requires each job handed in to carry an ExecutionWindowTrigger, else
		/// InvalidCastException; each start is recorded as "tag start-end".
		/// </summary>
		class SyncService : JobService {
			public readonly List<string> Started = new ();
			/// <summary>
			/// The last job handed to OnStartJob; for a job made in C# this is that same C# object,
			/// its peer.
			/// </summary>
			public IJobParameters Running;
			public bool RetryWhenStopped;

			// Finishes the job tagged "now" at once, and leaves the others running.
			public override bool OnStartJob (IJobParameters job)
			{
				var window = (JobTrigger.ExecutionWindowTrigger) job.Trigger;
				Started.Add ($"{job.Tag} {window.WindowStart}-{window.WindowEnd}");
				Running = job;
				// Returning false makes the Java start call jobFinished(job, false), which sends
				// RESULT_SUCCESS to the job's callback before start returns.
				return job.Tag != "now";
			}

			/// <summary>
			/// The Java stop turns true into RESULT_FAIL_RETRY and false into RESULT_SUCCESS.
			/// </summary>
			public override bool OnStopJob (IJobParameters job) => RetryWhenStopped;

			/// <summary>
			/// Dump is protected, so the test reaches it through this public method.
			/// </summary>
			public void DumpTo (string[] args) => Dump (null, null, args);
		}

		/// <summary>
		/// As a Java.Lang.Object it gets a plain Java object; a Java jobFinished call on that
		/// object reaches JobFinished through IJobCallback's connector.
		/// </summary>
		class Results : Java.Lang.Object, IJobCallback {
			public readonly List<int> Received = new ();

			public void JobFinished (int result) => Received.Add (result);
		}

		/// <summary>
		/// The settable properties hold what a test varies, and the fixed ones let Java's getters
		/// be checked against known values.
		/// </summary>
		class Parameters : Java.Lang.Object, IJobParameters {
			public string Tag { get; set; }
			public JobTrigger Trigger { get; set; }
			public Android.OS.Bundle Extras { get; set; }
			public RetryStrategy RetryStrategy { get; set; }
			public TriggerReason TriggerReason { get; set; }
			public string Service => "SyncService";
			public int Lifetime => global::Firebase.JobDispatcher.Lifetime.UntilNextBoot;
			public bool IsRecurring => true;
			public int[] GetConstraints () => new [] { 2 };
			public bool ShouldReplaceCurrent () => false;
		}

		class Validator : Java.Lang.Object, IJobValidator {
		}

		class RecordingDriver : Java.Lang.Object, IDriver {
			public readonly List<Job> Scheduled = new ();
			public readonly List<string> Cancelled = new ();
			public bool IsAvailable => true;
			/// <summary>
			/// Made once, so getValidator hands back the same Java object on every call.
			/// </summary>
			public IJobValidator Validator { get; } = new Validator ();

			public int Schedule (Job job)
			{
				Scheduled.Add (job);
				// Returns the running count (first schedule gives 1), which tells this answer
				// apart from the Java driver's 0.
				return Scheduled.Count;
			}

			public int Cancel (string tag)
			{
				Cancelled.Add (tag);
				// Returns the tag's length, so "sync" gives 4.
				return tag.Length;
			}

			public int CancelAll ()
			{
				// Counted before clearing; with one job scheduled, CancelAll returns 1.
				int count = Scheduled.Count;
				Scheduled.Clear ();
				return count;
			}
		}

		/// <summary>
		/// Gives every job a window trigger, because SyncService casts Trigger to
		/// ExecutionWindowTrigger.
		/// </summary>
		static JavaSide.Job JavaJob (string tag, int windowStart, int windowEnd) =>
			new JavaSide.Job { tag = tag, trigger = new JavaSide.JobTrigger.ExecutionWindowTrigger (windowStart, windowEnd) };

		[Fact]
		public void JobServiceRunsJobsAndSendsTheirResultsToTheirCallbacks ()
		{
			var service = new SyncService ();
			// The Java JobService behind the C# subclass; start and stop run here and call back
			// into SyncService.
			var java = (JavaSide.JobService) JavaVm.Resolve (service.Handle);
			Results now = new (), later = new ();
			var laterJob = new Parameters { Tag = "later", Trigger = new JobTrigger.ExecutionWindowTrigger (60, 90) };

			// OnStartJob returns false for "now", so its callback gets RESULT_SUCCESS at once.
			java.start (JavaJob ("now", 0, 30), JavaVm.Resolve (now.Handle));
			// laterJob is C#, so Java reads its tag through the connector, and SyncService
			// receives that same peer back, as the Same assert checks.
			java.start (JavaVm.Resolve (laterJob.Handle), JavaVm.Resolve (later.Handle));
			Assert.Equal (new [] { "now 0-30", "later 60-90" }, service.Started);
			Assert.Same (laterJob, service.Running);
			Assert.Equal (new [] { JobService.ResultSuccess }, now.Received);
			Assert.Empty (later.Received);

			// The first call sends RESULT_FAIL_RETRY and removes the running entry, so the second
			// finds none and sends nothing.
			service.JobFinished (laterJob, true);
			service.JobFinished (laterJob, false);
			Assert.Equal (new [] { JobService.ResultFailRetry }, later.Received);
		}

		[Fact]
		public void StoppingARunningJobSendsWhatOnStopJobAnswers ()
		{
			var service = new SyncService { RetryWhenStopped = true };
			var java = (JavaSide.JobService) JavaVm.Resolve (service.Handle);
			var results = new Results ();
			// Tagged "later" so that OnStartJob keeps it running; otherwise stop would find no
			// entry and send nothing.
			var job = JavaJob ("later", 0, 30);

			java.start (job, JavaVm.Resolve (results.Handle));
			java.stop (job);
			Assert.Equal (new [] { JobService.ResultFailRetry }, results.Received);
		}

		[Fact]
		public void LifecycleMembersReachTheJavaJobService ()
		{
			var service = new SyncService ();

			// The Java service answers null, START_NOT_STICKY and false; the void members only
			// have to reach Java without throwing.
			Assert.Null (service.OnBind (null));
			Assert.Equal (StartCommandResult.NotSticky, service.OnStartCommand (null, StartCommandFlags.Redelivery, 1));
			Assert.False (service.OnUnbind (null));
			service.OnRebind (null);
			service.OnStart (null, 1);
			service.OnConfigurationChanged (null);
			service.OnTaskRemoved (null);
			service.DumpTo (new [] { "-a" });
		}

		/// <summary>
		/// A Java subclass with no C# peer; its methods carry Java names, so JavaVm.Invoke finds
		/// them by name and argument count.
		/// </summary>
		class JavaOnlyService : JavaSide.JobService {
			public bool onStartJob (object job) => ((JavaSide.Job) job).tag == "sync";
			public bool onStopJob (object job) => ((JavaSide.Job) job).recurring;
		}

		[Fact]
		public void AJavaJobServiceWithoutPeerComesBackAsItsInvoker ()
		{
			// JobService is abstract and no non-abstract bound class is registered under this
			// class or its superclasses, so GetObject makes the invoker.
			var service = CSharpCallsJavaTests.Wrap<JobService> (new JavaOnlyService ());
			var job = CSharpCallsJavaTests.Wrap<IJobParameters> (new JavaSide.Job { tag = "sync", recurring = false });

			Assert.Equal ("JobServiceInvoker", service.GetType ().Name);
			// Tag "sync" makes onStartJob true, and recurring false makes onStopJob false.
			Assert.True (service.OnStartJob (job));
			Assert.False (service.OnStopJob (job));
		}

		[Fact]
		public void JavaReadsACSharpJobParameters ()
		{
			var extras = new android.os.Bundle ();
			var retryStrategy = new JavaSide.RetryStrategy ();
			var triggerReason = new JavaSide.TriggerReason ();
			var parameters = new Parameters {
				Tag = "sync", Trigger = new JobTrigger.ExecutionWindowTrigger (5, 10), Extras = CSharpCallsJavaTests.Wrap<Android.OS.Bundle> (extras),
				RetryStrategy = CSharpCallsJavaTests.Wrap<RetryStrategy> (retryStrategy), TriggerReason = CSharpCallsJavaTests.Wrap<TriggerReason> (triggerReason),
			};
			// Each Call below runs a getter through the connector, which turns C# wrappers back
			// into the Java objects behind them.
			var java = JavaVm.Resolve (parameters.Handle);

			Assert.Equal ("sync", JavaVm.Call (java, "getTag", "()Ljava/lang/String;"));
			Assert.Equal ("SyncService", JavaVm.Call (java, "getService", "()Ljava/lang/String;"));
			Assert.Same (extras, JavaVm.Call (java, "getExtras", "()Landroid/os/Bundle;"));
			// Call returns the boxed int, compared with UntilNextBoot's value, 1.
			Assert.Equal (Lifetime.UntilNextBoot, JavaVm.Call (java, "getLifetime", "()I"));
			Assert.Equal (true, JavaVm.Call (java, "isRecurring", "()Z"));
			// The trigger was made in C#, so it is compared with the Java object behind its
			// handle.
			Assert.Same (JavaVm.Resolve (parameters.Trigger.Handle), JavaVm.Call (java, "getTrigger", "()Lcom/firebase/jobdispatcher/JobTrigger;"));
			Assert.Same (retryStrategy, JavaVm.Call (java, "getRetryStrategy", "()Lcom/firebase/jobdispatcher/RetryStrategy;"));
			Assert.Same (triggerReason, JavaVm.Call (java, "getTriggerReason", "()Lcom/firebase/jobdispatcher/TriggerReason;"));
			Assert.Equal (new [] { 2 }, JavaVm.Call (java, "getConstraints", "()[I"));
			Assert.Equal (false, JavaVm.Call (java, "shouldReplaceCurrent", "()Z"));
		}

		[Fact]
		public void JavaCallsACSharpDriverAndGetsItsAnswers ()
		{
			var driver = new RecordingDriver ();
			var java = JavaVm.Resolve (driver.Handle);
			var job = new JavaSide.Job { tag = "sync" };

			Assert.Equal (true, JavaVm.Call (java, "isAvailable", "()Z"));
			// The Java job reaches Schedule as a Job wrapper, and the first schedule returns
			// Scheduled.Count, 1.
			Assert.Equal (1, JavaVm.Call (java, "schedule", "(Lcom/firebase/jobdispatcher/Job;)I", job));
			Assert.Same (job, JavaVm.Resolve (driver.Scheduled [0].Handle));
			// Cancel answers the tag's length: "sync" gives 4.
			Assert.Equal (4, JavaVm.Call (java, "cancel", "(Ljava/lang/String;)I", "sync"));
			Assert.Equal (new [] { "sync" }, driver.Cancelled);
			// One job was scheduled, so CancelAll answers 1.
			Assert.Equal (1, JavaVm.Call (java, "cancelAll", "()I"));
			Assert.Same (JavaVm.Resolve (driver.Validator.Handle), JavaVm.Call (java, "getValidator", "()Lcom/firebase/jobdispatcher/JobValidator;"));
		}
	}
}
