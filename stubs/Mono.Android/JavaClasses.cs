// Stand-in (stubs/Mono.Android): the Java classes that the binding's calls reach, in namespaces named
// as their Java packages so that JavaVm finds each by its JNI name; written plainly from their callers.
// Java code that calls an object which may be implemented in C# calls it through JavaVm.Call.
using System.Collections.Generic;
using Android.Runtime;

namespace java.lang
{
	public class Object {
	}
}

namespace android.os
{
	public sealed class Bundle {
	}
}

namespace android.app
{
	// A service's lifecycle as Android answers it.
	public class Service {
		public void onConfigurationChanged (object newConfig) { }
		public void onRebind (object intent) { }
		public void onStart (object intent, int startId) { }
		public void onTaskRemoved (object rootIntent) { }
		public bool onUnbind (object intent) => false;
		public void dump (object fd, object writer, string[] args) { }
	}
}

namespace com.firebase.jobdispatcher
{
	public interface Driver {
	}

	public interface JobCallback {
	}

	public interface JobParameters {
	}

	public interface JobValidator {
	}

	// Keeps its running jobs by tag with their callback. The dispatcher's side hands it a job with
	// start, and stops a running job with stop.
	public class JobService : android.app.Service {
		public const int RESULT_SUCCESS = 0;
		public const int RESULT_FAIL_RETRY = 1;
		const int START_NOT_STICKY = 2;
		const string JobSignature = "(Lcom/firebase/jobdispatcher/JobParameters;)Z";

		readonly Dictionary<string, JobCallback> runningJobs = new ();

		public void start (object job, object callback)
		{
			runningJobs [Tag (job)] = new JobCallback (callback);
			if (!(bool) JavaVm.Call (this, "onStartJob", JobSignature, job))
				jobFinished (job, false);
		}

		public void stop (object job)
		{
			if (runningJobs.Remove (Tag (job), out var callback))
				callback.sendResult ((bool) JavaVm.Call (this, "onStopJob", JobSignature, job) ? RESULT_FAIL_RETRY : RESULT_SUCCESS);
		}

		public void jobFinished (object job, bool needsReschedule)
		{
			if (runningJobs.Remove (Tag (job), out var callback))
				callback.sendResult (needsReschedule ? RESULT_FAIL_RETRY : RESULT_SUCCESS);
		}

		static string Tag (object job) => (string) JavaVm.Call (job, "getTag", "()Ljava/lang/String;");

		// Jobs reach the service in place here, not through a binder.
		public object onBind (object intent) => null;

		public int onStartCommand (object intent, int flags, int startId) => START_NOT_STICKY;

		public sealed class JobCallback {
			readonly object callback;

			internal JobCallback (object callback) => this.callback = callback;

			internal void sendResult (int result) => JavaVm.Call (callback, "jobFinished", "(I)V", result);
		}
	}

	// The dispatcher's callback of a job: keeps the results that it is sent.
	public sealed class ResultCallback : JobCallback {
		public readonly List<int> results = new ();

		public void jobFinished (int result) => results.Add (result);
	}

	public class JobTrigger {
		public sealed class ExecutionWindowTrigger : JobTrigger {
			readonly int windowStart, windowEnd;

			public ExecutionWindowTrigger (int windowStart, int windowEnd)
			{
				this.windowStart = windowStart;
				this.windowEnd = windowEnd;
			}

			public int getWindowStart () => windowStart;
			public int getWindowEnd () => windowEnd;
		}

		public sealed class ImmediateTrigger : JobTrigger {
		}

		public sealed class ContentUriTrigger : JobTrigger {
			readonly List<ObservedUri> uris;

			public ContentUriTrigger (List<ObservedUri> uris) => this.uris = uris;

			public List<ObservedUri> getUris () => uris;
		}
	}

	public sealed class ObservedUri {
	}

	public sealed class Lifetime {
		public const int UNTIL_NEXT_BOOT = 1;
		public const int FOREVER = 2;
	}

	public sealed class RetryStrategy {
	}

	public sealed class TriggerReason {
	}

	public sealed class DefaultJobValidator : JobValidator {
	}

	// A job as the dispatcher holds it, and the parameters that it hands to a JobService.
	public sealed class Job : JobParameters {
		public string tag, service;
		public android.os.Bundle extras;
		public int lifetime;
		public bool recurring, replaceCurrent;
		public JobTrigger trigger;
		public RetryStrategy retryStrategy;
		public int[] constraints;
		public TriggerReason triggerReason;

		public string getTag () => tag;
		public string getService () => service;
		public android.os.Bundle getExtras () => extras;
		public int getLifetime () => lifetime;
		public bool isRecurring () => recurring;
		public JobTrigger getTrigger () => trigger;
		public RetryStrategy getRetryStrategy () => retryStrategy;
		public int[] getConstraints () => constraints;
		public bool shouldReplaceCurrent () => replaceCurrent;
		public TriggerReason getTriggerReason () => triggerReason;
	}

	// Stands for the Google Play driver: keeps the scheduled jobs by tag. Whether Google Play services
	// are available is given when it is made.
	public sealed class GooglePlayDriver : Driver {
		const int RESULT_SUCCESS = 0;
		readonly bool available;
		readonly JobValidator validator = new DefaultJobValidator ();
		public readonly Dictionary<string, Job> jobs = new ();

		public GooglePlayDriver (bool available) => this.available = available;

		public bool isAvailable () => available;
		public JobValidator getValidator () => validator;

		public int schedule (Job job)
		{
			jobs [job.tag] = job;
			return RESULT_SUCCESS;
		}

		public int cancel (string tag)
		{
			jobs.Remove (tag);
			return RESULT_SUCCESS;
		}

		public int cancelAll ()
		{
			jobs.Clear ();
			return RESULT_SUCCESS;
		}
	}
}
