// Stand-in for the Android runtime's Java.Lang peers: one managed peer a Java object, each holding a
// global reference of its own. See the README.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {
	public class Object : IJavaObject, IDisposable {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// The first peer made for a Java object is the one that GetObject gives back.
		static readonly Dictionary<object, Object> peers = new (ReferenceEqualityComparer.Instance);

		public IntPtr Handle { get; private set; }

		public virtual global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		public unsafe Object ()
		{
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (value);
			lock (peers)
				peers.TryAdd (JNIEnv.Get (Handle)!, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			var value = JNIEnv.Get (Handle)!;
			lock (peers)
				if (peers.TryGetValue (value, out var peer) && peer == this)
					peers.Remove (value);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T?) (object?) GetObject (handle, transfer, typeof (T));
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The Java object's peer: the existing one, else a new one of the type that its Java class is
		/// mapped to when that fits, else of the type asked for, or of its invoker for an interface.
		/// </summary>
		internal static IJavaObject? GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			var value = JNIEnv.Get (handle);
			if (value == null)
				return null;
			// Held throughout, so that two threads asking at once get the same new peer.
			lock (peers) {
				if (peers.TryGetValue (value, out var peer)) {
					if (transfer != JniHandleOwnership.DoNotTransfer)
						JNIEnv.DeleteLocalRef (handle);
					return peer;
				}
				var mapped = TypeManager.GetJavaToManagedType (JNIEnv.JavaName (value.GetType ()));
				var peerType = mapped != null && type.IsAssignableFrom (mapped) ? mapped
					: type.IsInterface ? type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ()!.Connector!, true)!
					: type;
				var constructor = peerType.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new [] { typeof (IntPtr), typeof (JniHandleOwnership) })
					?? throw new MissingMethodException ($"No constructor (IntPtr, JniHandleOwnership) on {peerType}");
				return (IJavaObject) constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
			}
		}
	}

	public abstract class Enum : Object {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
