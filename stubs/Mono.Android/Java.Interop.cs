// Plain stand-in for part of Android's Java runtime (Mono.Android): Java.Interop, the layer through
// which generated bindings call Java (JniPeerMembers and its Invoke*Method calls, JniObjectReference,
// JniArgumentValue). A call reaches the Java-side stand-in's method for its class and member
// (Java.Interop.JavaSide.cs); every other call returns its default (a null handle, false, 0).
using System;

namespace Java.Interop {

	public partial interface IJavaPeerable {
	}

	public partial struct JniObjectReference {
		public IntPtr Handle { get; }

		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}
	}

	public partial struct JniArgumentValue {
		public JniArgumentValue (bool value) { j = value ? 1 : 0; }
		public JniArgumentValue (int value) { j = value; }
		public JniArgumentValue (float value) { d = value; }
		public JniArgumentValue (IntPtr value) { l = value; }
	}

	public partial class JniType {
		/// <summary>
		/// JniPeerType is built without the type name, so this reference is always the default null
		/// one in this stub, while in Java.Interop it refers to the Java class named by
		/// jniPeerTypeName.
		/// </summary>
		public JniObjectReference PeerReference { get; }
	}

	public partial class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (jniPeerTypeName);
			StaticMethods = new JniStaticMethods (jniPeerTypeName);
			StaticFields = new JniStaticFields (jniPeerTypeName);
		}

		public JniType JniPeerType { get; } = new JniType ();
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		public sealed partial class JniInstanceMethods {
			readonly string type;

			internal JniInstanceMethods (string type) => this.type = type;

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => JavaSide.Reference (JavaSide.Call (type, "<init>." + constructorSignature, null, parameters));
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) {}
			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters);
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters) is true;
			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters) is int v ? v : 0;
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Reference (JavaSide.Call (type, encodedMember, self, parameters));
			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters);
			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters) is true;
			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters) is int v ? v : 0;
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Reference (JavaSide.Call (type, encodedMember, self, parameters));
			public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, self, parameters) is long v ? v : 0;
		}

		public sealed partial class JniStaticMethods {
			readonly string type;

			internal JniStaticMethods (string type) => this.type = type;

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, null, parameters);
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => JavaSide.Call (type, encodedMember, null, parameters) is true;
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => JavaSide.Reference (JavaSide.Call (type, encodedMember, null, parameters));
		}

		public sealed partial class JniStaticFields {
			readonly string type;

			internal JniStaticFields (string type) => this.type = type;

			public unsafe JniObjectReference GetObjectValue (string encodedMember) => JavaSide.Reference (JavaSide.Call (type, encodedMember, null, null));
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public partial class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}

	public static partial class EventHelper {
		// The first handler creates the implementor and installs it; later handlers join it.
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		// The listener is cleared once the implementor has no handler left.
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}
