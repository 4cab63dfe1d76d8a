// Stand-in (stubs/Mono.Android) for the Android and Java types of Mono.Android.dll that the binding
// uses: only their peer members, and the Service members that JobService overrides.
using System;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Service", DoNotGenerateAcw=true)]
	public abstract class Service : Java.Lang.Object {
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Abstract in this stub; in Mono.Android only OnBind is abstract, and Dump and the other
		/// lifecycle methods are virtual with default bodies.
		/// </summary>
		protected abstract void Dump (Java.IO.FileDescriptor fd, Java.IO.PrintWriter writer, string[] args);
		public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
		public abstract void OnConfigurationChanged (Android.Content.Res.Configuration newConfig);
		public abstract void OnRebind (Android.Content.Intent intent);
		public abstract void OnStart (Android.Content.Intent intent, int startId);
		public abstract StartCommandResult OnStartCommand (Android.Content.Intent intent, StartCommandFlags flags, int startId);
		public abstract void OnTaskRemoved (Android.Content.Intent rootIntent);
		public abstract bool OnUnbind (Android.Content.Intent intent);
	}

	public enum StartCommandResult {
		StickyCompatibility = 0,
		Sticky = 1,
		NotSticky = 2,
		RedeliverIntent = 3,
	}

	[Flags]
	public enum StartCommandFlags {
		Redelivery = 1,
		Retry = 2,
	}
}

namespace Android.Content
{
	[Register ("android/content/Intent", DoNotGenerateAcw=true)]
	public class Intent : Java.Lang.Object {
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/Configuration", DoNotGenerateAcw=true)]
	public sealed class Configuration : Java.Lang.Object {
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw=true)]
	public sealed class Bundle : Java.Lang.Object {
		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public interface IBinder : IJavaObject {
	}
}

namespace Java.IO
{
	[Register ("java/io/FileDescriptor", DoNotGenerateAcw=true)]
	public sealed class FileDescriptor : Java.Lang.Object {
	}

	[Register ("java/io/PrintWriter", DoNotGenerateAcw=true)]
	public class PrintWriter : Java.Lang.Object {
	}
}
