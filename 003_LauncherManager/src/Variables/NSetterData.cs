/*
 * Stores one callable target plus an argument value and calls the target with that value when
 * Invoke runs. It can be filled in two ways. The listener constructors take a delegate directly
 * and mark the instance Dynamic. The serialized fields instead name a Unity object and a property
 * or method, which Initialize resolves by reflection. Either way, one typed Action field ends up
 * assigned and methodParamType is set. InvokeDelegate then uses methodParamType to pick that field
 * and to read the matching typed accessor of the serialized NValue. Invoke is the entry point,
 * because it runs Initialize and applies callState before any delegate is called.
 */
using System;
using System.Reflection;
using UnityEngine;
using LauncherManager.LLog;
using LauncherManager.Helpers;

namespace LauncherManager.Variables
{
	/// <summary>
	/// Save Delegate of property setter
	/// </summary>
	[Serializable]
	public class NSetterData
	{
		#region Member
		/// <summary>
		/// Decides which typed action InvokeDelegate calls; null or typeof(void) selects the
		/// parameterless voidAction. It is set by the constructors or by InitDelegate and is not a
		/// serialized field, so on the reflected path it is recomputed in Initialize.
		/// </summary>
		private Type methodParamType;
		/// <summary>
		/// Used only for parameter types with no dedicated field below; InvokeDelegate calls it
		/// through DynamicInvoke with the boxed value.Value.
		/// </summary>
		private Delegate invokeAction;
		/// <summary>
		/// Only the field matching methodParamType is ever read. The Delegate constructor fills all
		/// of these, while the typed constructors and InitDelegate fill just one.
		/// </summary>
		private Action voidAction;
		private Action<int> intAction;
		private Action<float> floatAction;
		private Action<bool> boolAction;
		private Action<string> stringAction;
		private Action<UnityEngine.Vector2> vector2Action;
		private Action<UnityEngine.Vector3> vector3Action;
		private Action<UnityEngine.Vector4> vector4Action;
		private Action<UnityEngine.Quaternion> quaternionAction;
		private Action<UnityEngine.Rect> rectAction;
		private Action<UnityEngine.Color> colorAction;
        #endregion Member

        #region Property
        /// <summary>
        /// True when built from a listener delegate, in which case Initialize skips reflection. It
        /// is an auto-property, not a [SerializeField] field, so an instance built by Unity
        /// deserialization or by the parameterless constructor has it false and resolves
        /// targetUObject instead.
        /// </summary>
        public bool Dynamic { get; private set; }
        #endregion Property

        #region Serialize
		/// <summary>
		/// Off never calls, EditorAndRuntime always calls, and RuntimeOnly calls only while
		/// Application.isPlaying; Invoke applies this after Initialize.
		/// </summary>
		[SerializeField]
		private EventCallState callState = EventCallState.EditorAndRuntime;
        /// <summary>
        /// The object the property setter or method is bound to; when it is null, Initialize sets
        /// error and each Invoke returns early.
        /// </summary>
        [SerializeField]
        private UnityEngine.Object targetUObject = null;
        /// <summary>
        /// When non-empty this takes precedence over methodName, and Initialize looks only for a
        /// public property of this name and uses its setter.
        /// </summary>
        [SerializeField]
        private string propertyName = string.Empty;
        [SerializeField]
        private string methodName = string.Empty;
        /// <summary>
        /// Full type name of the argument, resolved with ReflectHelper.GetType. On the property
        /// path it must equal the property type; on the method path it selects the overload, and a
        /// name resolving to void selects a parameterless method. The listener constructors write
        /// it only inside the editor.
        /// </summary>
        [SerializeField]
        private string paramType = string.Empty;
        /// <summary>
        /// Source of the argument on each call; InvokeDelegate reads the accessor matching
        /// methodParamType, e.g. FloatValue when the type is float.
        /// </summary>
        [SerializeField]
        private NValue value = new NValue();
        #endregion Serialize

        /// <summary>
        /// isInit makes Initialize run only once in play mode; error, once set by Initialize, makes
        /// Invoke return before calling anything.
        /// </summary>
        bool isInit = false;
        bool error = false;

        /// <summary>
        /// Leaves Dynamic false, so the first Invoke resolves the target from the serialized
        /// fields.
        /// </summary>
        public NSetterData()
        {
        }

        /// <summary>
        /// Generate data from Event
        /// </summary>
        public NSetterData( Delegate listener )
        {
            // Set before the null check, so even a null listener marks the instance Dynamic and
            // Initialize will not look at the serialized fields.
            Dynamic = true;
            this.invokeAction = listener;
			if ( listener != null )
			{
			    // Retrieve method info
				MethodInfo method = listener.Method;
				methodName = method.Name;

				// Generate method parameter info
                Type parameterType = null;
				ParameterInfo[] parameters = method.GetParameters();
				int parameterCount = parameters.Length;
				// Only zero or one parameter can be stored. Two or more throw here, after Dynamic,
				// invokeAction and methodName were already written.
				if ( parameterCount > 1 )
				{
					throw new Exception( "Maximum 1 parameter!" );
				}
				else if ( parameterCount == 1 )
				{
				    parameterType = parameters[0].ParameterType;

					// A negative MutableType means MutableValue has no mapping for the CLR type,
					// so a parameter type NValue cannot hold is rejected with an exception.
					MutableType mutableType = MutableValue.GetType( parameterType );
					if ( (int)mutableType < 0 )
					{
						throw new Exception( string.Format( "Not support type:{0}", parameterType ) );
					}
					// paramType is set only in the editor; methodParamType is set everywhere so
					// InvokeDelegate picks the matching typed action.
                    this.methodParamType = parameterType;
					if (Application.isEditor)
					{ 
						this.paramType = parameterType.FullName;
                    }
				}

                // Fill the typed actions so the one InvokeDelegate picks is assigned.
                this.voidAction = listener as Action ?? (() => listener.DynamicInvoke());
                this.intAction = WrapListener<int>( listener );
                this.floatAction = WrapListener<float>( listener );
                this.boolAction = WrapListener<bool>( listener );
                this.stringAction = WrapListener<string>( listener );
                this.vector2Action = WrapListener<UnityEngine.Vector2>( listener );
                this.vector3Action = WrapListener<UnityEngine.Vector3>( listener );
                this.vector4Action = WrapListener<UnityEngine.Vector4>( listener );
                this.quaternionAction = WrapListener<UnityEngine.Quaternion>( listener );
                this.rectAction = WrapListener<UnityEngine.Rect>( listener );
                this.colorAction = WrapListener<UnityEngine.Color>( listener );


                // Keeps the original delegate for the internal DynamicListener property; this is
                // skipped for a null listener.
                this.DynamicListener = listener;
            }
        }


		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<int> listener )
		{
			// Each typed constructor stores the listener in exactly one typed field and fixes
			// methodParamType, so InvokeDelegate reaches it without DynamicInvoke. methodName and
			// paramType are filled only in the editor, where listener.Method is read, so there a
			// null listener throws.
			Dynamic = true;
            this.intAction = listener;
			methodParamType = typeof( int );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
		}
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<float> listener )
		{
			Dynamic = true;
            this.floatAction = listener;
			methodParamType = typeof( float );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
		}
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<bool> listener )
		{
			Dynamic = true;
            this.boolAction = listener;
			methodParamType = typeof( bool );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
		}
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<string> listener )
		{
			Dynamic = true;
            this.stringAction = listener;
			methodParamType = typeof( string );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
		}
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Vector2> listener )
		{
			Dynamic = true;
            this.vector2Action = listener;
			methodParamType = typeof( UnityEngine.Vector2 );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
		}
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Vector3> listener )
		{
			Dynamic = true;
            this.vector3Action = listener;
			methodParamType = typeof( UnityEngine.Vector3 );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
        }
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Vector4> listener )
		{
			Dynamic = true;
            this.vector4Action = listener;
			methodParamType = typeof( UnityEngine.Vector4 );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
        }
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Quaternion> listener )
		{
			Dynamic = true;
            this.quaternionAction = listener;
			methodParamType = typeof( UnityEngine.Quaternion );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
        }
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Rect> listener )
		{
			Dynamic = true;
            this.rectAction = listener;
			methodParamType = typeof( UnityEngine.Rect );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
        }
		
		/// <summary>
		/// Generate data from Action[T]
		/// </summary>
		public NSetterData( Action<UnityEngine.Color> listener )
		{
			Dynamic = true;
            this.colorAction = listener;
			methodParamType = typeof( UnityEngine.Color );
            this.DynamicListener = listener;
            if ( Application.isEditor )
            { 
                this.paramType = methodParamType.FullName;
                methodName = listener.Method.Name;
            }
        }

		#region Action
		/// <summary>
		/// Outside play mode Initialize runs again on every call, so editor changes to the target,
		/// names or type take effect at the next call. In play mode it runs only on the first call,
		/// and its outcome, including error, is kept.
		/// </summary>
		public void Invoke()
		{
			if ( !isInit || !Application.isPlaying )
			{
				// error is cleared before each Initialize so that a target corrected in the editor
				// is tried again.
				error = false;
				isInit = true;
				Initialize();
			}
			if ( error ) return;
			
			// Example: with RuntimeOnly while the editor is not playing, nothing is called, though
			// Initialize has already run above.
			switch ( callState )
			{
                case EventCallState.Off:
					break;
				
				case EventCallState.EditorAndRuntime:
					InvokeDelegate();
					break;
				
				case EventCallState.RuntimeOnly:
					if ( Application.isPlaying )
					{
						InvokeDelegate();
					}
					break;
			}
		}
		
		/// <summary>
		/// Resolves a target only for non-Dynamic instances; Dynamic ones keep the delegates their
		/// constructor set. On any failure it sets error and returns, leaving the typed fields
		/// unchanged.
		/// </summary>
		private void Initialize()
		{
			if ( !Dynamic )
			{
				if ( this.targetUObject == null )
				{
					error = true;
					return;
				}
				Type objType = this.targetUObject.GetType();
				
				// Dynamic member-property
				if ( !string.IsNullOrEmpty( propertyName ) )
				{
					// Property
					PropertyInfo propertyInfo = objType.GetProperty( propertyName );
					// GetProperty with only a name finds public properties; a missing one logs and
					// stops.
					if ( propertyInfo == null )
					{
                        error = true;
                        LLog.Log.ErrorFormat( "Can't find property:{0}", propertyName );
                        return;
					}
							// paramType must resolve and equal the property type exactly, so a
							// float property needs paramType naming System.Single; its setter then
							// becomes floatAction, bound to targetUObject.
							Type pt = ReflectHelper.GetType( paramType );
							// Param type not exsits
							if ( pt == null )
							{
								error = true;
                                LLog.Log.ErrorFormat( "Param type not exsits:{0}", paramType );
                                return;
							}
							// param type not match
							if ( pt != propertyInfo.PropertyType )
							{
								error = true;
                                LLog.Log.ErrorFormat( "Property type not match:{0}", propertyName );
                                return;
							}
							// Generate delegate by property
							InitDelegate( propertyInfo.PropertyType, propertyInfo.GetSetMethod() );
				}
				// Dynamic member-method
				else if ( !string.IsNullOrEmpty( methodName ) )
				{
					Type pt = ReflectHelper.GetType( paramType );
					// Param type not exsits
					if ( pt == null )
					{
						error = true;
						LLog.Log.ErrorFormat( "Param type not exsits:{0}", paramType );
						return;
					}
					// A type resolving to void searches for a public parameterless method; any
					// other type searches for a public method taking exactly that one parameter.
					Type[] paramTypes = pt == typeof( void ) ? new Type[] { } : new Type[] { pt };
					// Check method with void or single type
                    MethodInfo method = objType.GetMethod( methodName, paramTypes );
					if ( method == null )
					{
						error = true;
						LLog.Log.ErrorFormat( "Method not exsits:{0}", methodName );
						return;
					}
					InitDelegate( pt, method );
				}
				else
				{
					// With neither a property nor a method name there is nothing to call, so the
					// instance is marked failed without logging.
					error = true;
				}
			}
		}
		
		/// <summary>
		/// Records the parameter type first so InvokeDelegate dispatches the same way, then binds
		/// methodInfo to targetUObject as the matching Action type. Delegate.CreateDelegate throws
		/// when the signature does not fit, and a property without a public setter passes a null
		/// method from GetSetMethod. Types with no dedicated field use Action&lt;type&gt; from
		/// MakeGenericType, stored in invokeAction.
		/// </summary>
		private void InitDelegate( Type type, MethodInfo methodInfo )
		{
			methodParamType = type;
			if ( type == null || type == typeof( void ) )
			{
				// A null type also takes this branch, matching the null check in InvokeDelegate.
				voidAction = (Action)Delegate.CreateDelegate( typeof( Action ), targetUObject, methodInfo );
			}
 			else if ( type == typeof( int ) )
			{
				intAction = CreateAction<int>( methodInfo );
			}
			else if ( type == typeof( float ) )
			{
				floatAction = CreateAction<float>( methodInfo );
			}
			else if ( type == typeof( bool ) )
			{
				boolAction = CreateAction<bool>( methodInfo );
			}
			else if ( type == typeof( string ) )
			{
				stringAction = CreateAction<string>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Vector2 ) )
			{
				vector2Action = CreateAction<UnityEngine.Vector2>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Vector3 ) )
			{
				vector3Action = CreateAction<UnityEngine.Vector3>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Vector4 ) )
			{
				vector4Action = CreateAction<UnityEngine.Vector4>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Quaternion ) )
			{
				quaternionAction = CreateAction<UnityEngine.Quaternion>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Rect ) )
			{
				rectAction = CreateAction<UnityEngine.Rect>( methodInfo );
			}
			else if ( type == typeof( UnityEngine.Color ) )
			{
				colorAction = CreateAction<UnityEngine.Color>( methodInfo );
			}
			else
			{
				Type delegateType = typeof( Action<> ).MakeGenericType( type );
				invokeAction = Delegate.CreateDelegate( delegateType, targetUObject, methodInfo );
			}
		}

        /// <summary>
        /// Binds methodInfo to targetUObject as an Action&lt;T&gt;; every typed branch of
        /// InitDelegate goes through this.
        /// </summary>
        private Action<T> CreateAction<T>(MethodInfo methodInfo)
        {
            return (Action<T>)(Delegate.CreateDelegate(typeof(Action<T>), targetUObject, methodInfo));
        }

        /// <summary>
        /// Reuses the listener when it already is Action&lt;T&gt;; otherwise returns a wrapper that
        /// passes the argument through DynamicInvoke. A wrapper is built for every T whatever the
        /// listener's real parameter type, and only the one matching methodParamType is called.
        /// </summary>
        private static Action<T> WrapListener<T>( Delegate listener )
        {
            return listener as Action<T> ?? (v => listener.DynamicInvoke( v ));
        }
		
		/// <summary>
		/// Branches must stay in step with InitDelegate and the typed constructors. Each one tests
		/// methodParamType and reads the NValue accessor of the same type; for example, int calls
		/// intAction(value.IntValue).
		/// </summary>
		private void InvokeDelegate()
		{
			if ( methodParamType == null || methodParamType == typeof( void ) )
			{
				voidAction();
			}
			else if ( methodParamType == typeof( int ) )
			{
				intAction( value.IntValue );
			}
			else if ( methodParamType == typeof( float ) )
			{
				floatAction( value.FloatValue );
			}
			else if ( methodParamType == typeof( bool ) )
			{
				boolAction( value.BoolValue );
			}
			else if ( methodParamType == typeof( string ) )
			{
				stringAction( value.StringValue );
			}
			else if ( methodParamType == typeof( UnityEngine.Vector2 ) )
			{
				vector2Action( value.Vector2Value );
			}
			else if ( methodParamType == typeof( UnityEngine.Vector3 ) )
			{ 
				vector3Action( value.Vector3Value );
			}
			else if ( methodParamType == typeof( UnityEngine.Vector4 ) )
			{
				vector4Action( value.Vector4Value );
			}
			else if ( methodParamType == typeof( UnityEngine.Quaternion ) )
			{
				quaternionAction( value.QuaternionValue );
			}
			else if ( methodParamType == typeof( UnityEngine.Rect ) )
			{
				rectAction( value.RectValue );
			}
			else if ( methodParamType == typeof( UnityEngine.Color ) )
			{
				colorAction( value.ColorValue );
			}
			else
			{
				// Fallback for types with no typed field: the boxed value.Value is passed to
				// invokeAction in a one-element argument array.
				invokeAction.DynamicInvoke( new object[] { value.Value } );
			}
		}
		#endregion Action

		#region Class & struct
		/// <summary>
		/// The delegate given to a listener constructor; it stays null for instances built from
		/// serialized fields.
		/// </summary>
		internal Delegate DynamicListener { get; private set; }

		/// <summary>
		/// Decides whether Invoke calls at all; Unity stores callState by these numeric values.
		/// </summary>
		private enum EventCallState
		{
			Off = 0,
            EditorAndRuntime = 1,
            RuntimeOnly = 2
		}
		#endregion Class & struct
	}
}
