/*
 * Binds a serialized Unity object and a public property or method name to a cached delegate, and
 * each Invoke copies that member's result into returnValue. Invoke runs Initialize, which finds
 * the member by reflection and checks that its type equals returnValue.ValueType exactly.
 * Initialize then hands the MethodInfo to InitDelegate, which builds a typed Func. InvokeDelegate
 * picks the matching Func type, calls it (passing paramValue in the parameterized form) and writes
 * the result to the typed field of returnValue. The error flag, set by a failed step, stops later
 * calls until the next re-initialization.
 */
using System;
using UnityEngine;
using System.Reflection;
using LauncherManager.Helpers;
using LauncherManager.LLog;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NGetterData
	{
		/// <summary>
		/// Holds a Func&lt;T&gt; or Func&lt;MutableValue[], T&gt; closed over targetUObject. It is
		/// null until InitDelegate finds a supported result type, and while it is null
		/// InvokeDelegate skips the call.
		/// </summary>
		private Delegate invokeFunc = null;

		private enum EventCallState
		{
			Off,								//不调用
			EditorAndRuntime,		//编辑器模式和运行时调用
			RuntimeOnly					//只在运行时调用
		}

		[SerializeField]
		private EventCallState callState = EventCallState.EditorAndRuntime;

		[SerializeField]
		UnityEngine.Object targetUObject = null;
		[SerializeField]
		string propertyName = string.Empty;
		[SerializeField]
		string methodName = string.Empty;
		/// <summary>
		/// When true, the method lookup asks for an overload with exactly one MutableValue[]
		/// parameter. The property lookup ignores this flag.
		/// </summary>
		[SerializeField]
		bool hasParam = false;
		/// <summary>
		/// Its ValueType fixes the type the member must return, by exact match, and the result of
		/// each call is written into it.
		/// </summary>
		[SerializeField]
		NValue returnValue = new NValue();
		/// <summary>
		/// The same array instance is passed as the only argument on every call of a parameterized
		/// method.
		/// </summary>
		[SerializeField]
		MutableValue[] paramValue = new MutableValue[0];

		private bool isInit = false;
		private bool error = false;

		public void Invoke()
		{
			// Outside play mode this re-runs Initialize on every call, so edits to the serialized
			// target or member names are picked up. In play mode the lookup happens once. error is
			// cleared first so that a corrected setup can succeed.
			if (!isInit || !Application.isPlaying)
			{
				error = false;
				isInit = true;
				Initialize();
			}

			if (error)
				return;

			switch (callState)
			{
				case EventCallState.Off:
					return;
				case EventCallState.EditorAndRuntime:
					InvokeDelegate();
					return;
				// In edit mode a RuntimeOnly entry still goes through Initialize above, so lookup
				// errors are logged even though the member is never called.
				case EventCallState.RuntimeOnly:
					if (Application.isPlaying)
						InvokeDelegate();
					return;
			}
		}

		private void Initialize()
		{
			// A missing target, or neither name set (the final else), marks the entry failed
			// without logging anything.
			if (targetUObject == null)
			{
				error = true;
				return;
			}

			Type type = targetUObject.GetType();

			//如果是执行属性
			if (!string.IsNullOrEmpty(propertyName))
			{
				// propertyName wins when both names are set. The property type must equal
				// returnValue.ValueType exactly, so a property returning Transform fails against
				// an Object-typed returnValue. The property getter then takes the same
				// InitDelegate path as a method.
				PropertyInfo props = type.GetProperty(propertyName);
				if (props == null)
				{
					error = true;
					Log.ErrorFormat("Can't find property:{0}", propertyName);
				}
				else if (!props.CanRead)
				{
					Log.ErrorFormat("Property must include read access:{0}", propertyName);
				}
				else
				{
					Type resultType = returnValue.ValueType;

					if (resultType == null)
					{
						error = true;
						Log.Error("Return type can't be Void");
					}
					else if (resultType != props.PropertyType)
					{
						error = true;
						Log.ErrorFormat("Property type not match:{0}", propertyName);
					}
					else
						InitDelegate(props.PropertyType, props.GetGetMethod());
				}
			}
			//如果是执行方法
			else if (!string.IsNullOrEmpty(methodName))
			{
				Type resultType = returnValue.ValueType;

				if (resultType == null)
				{
					error = true;
					Log.Error("Return type can't be Void");
					return;
				}

				MethodInfo method;

				if (!hasParam)
				{
					// Type.GetMethod(string) throws AmbiguousMatchException when the public name
					// is overloaded. The typed lookup below asks for the single MutableValue[]
					// signature, so it is not affected.
					method = type.GetMethod(methodName);
				}
				else
				{
					Type[] paramType = {typeof(MutableValue[])};
					method = type.GetMethod(methodName, paramType);
				}

				if (method == null)
				{
					error = true;
					Log.ErrorFormat("Can't find method:{0}", methodName);
				}
				else if (method.ReturnType != resultType)
				{
					error = true;
					Log.ErrorFormat("Return type can't match!Last:{0}", resultType);
				}
				else
					InitDelegate(resultType, method);
			}
			else
			{
				error = true;
			}
		}

		private void InitDelegate(Type resultType, MethodInfo methodInfo)
		{
			// The parameter list picks the delegate shape: no parameters gives Func<T>, one
			// MutableValue[] parameter gives Func<MutableValue[], T>, and any other list marks the
			// entry failed.
			ParameterInfo[] parms = methodInfo.GetParameters();

			if (parms.Length == 0)
			{
				// The known result types get a statically typed delegate, so InvokeDelegate can
				// call them without reflection. A type outside this list that is neither a Unity
				// Object nor an enum leaves invokeFunc unassigned.
				if (resultType == typeof(int))
					invokeFunc = CreateFunc<int>(methodInfo);
				else if (resultType == typeof(float))
					invokeFunc = CreateFunc<float>(methodInfo);
				else if (resultType == typeof(bool))
					invokeFunc = CreateFunc<bool>(methodInfo);
				else if (resultType == typeof(string))
					invokeFunc = CreateFunc<string>(methodInfo);
				else if (resultType == typeof(Vector2))
					invokeFunc = CreateFunc<Vector2>(methodInfo);
				else if (resultType == typeof(Vector3))
					invokeFunc = CreateFunc<Vector3>(methodInfo);
				else if (resultType == typeof(Vector4))
					invokeFunc = CreateFunc<Vector4>(methodInfo);
				else if (resultType == typeof(Quaternion))
					invokeFunc = CreateFunc<Quaternion>(methodInfo);
				else if (resultType == typeof(Rect))
					invokeFunc = CreateFunc<Rect>(methodInfo);
				else if (resultType == typeof(Color))
					invokeFunc = CreateFunc<Color>(methodInfo);
				else if (ReflectHelper.IsAssignableTo<UnityEngine.Object>(resultType) || resultType.IsEnum)
				{
					// Unity Object and enum result types are only known at run time, so the Func
					// type is built with MakeGenericType. InvokeDelegate reaches these delegates
					// through its reflection fallback.
					Type invokeType = typeof(Func<>).MakeGenericType(resultType);
					invokeFunc = Delegate.CreateDelegate(invokeType, targetUObject, methodInfo);
				}
			}
			else if (parms.Length == 1 && parms[0].ParameterType == typeof(MutableValue[]))
			{
				if (resultType == typeof(int))
					invokeFunc = CreateFuncMutable<int>(methodInfo);
				else if (resultType == typeof(float))
					invokeFunc = CreateFuncMutable<float>(methodInfo);
				else if (resultType == typeof(bool))
					invokeFunc = CreateFuncMutable<bool>(methodInfo);
				else if (resultType == typeof(string))
					invokeFunc = CreateFuncMutable<string>(methodInfo);
				else if (resultType == typeof(Vector2))
					invokeFunc = CreateFuncMutable<Vector2>(methodInfo);
				else if (resultType == typeof(Vector3))
					invokeFunc = CreateFuncMutable<Vector3>(methodInfo);
				else if (resultType == typeof(Vector4))
					invokeFunc = CreateFuncMutable<Vector4>(methodInfo);
				else if (resultType == typeof(Quaternion))
					invokeFunc = CreateFuncMutable<Quaternion>(methodInfo);
				else if (resultType == typeof(Rect))
					invokeFunc = CreateFuncMutable<Rect>(methodInfo);
				else if (resultType == typeof(Color))
					invokeFunc = CreateFuncMutable<Color>(methodInfo);
				else if (ReflectHelper.IsAssignableTo<UnityEngine.Object>(resultType) || resultType.IsEnum)
				{
					Type invokeType = typeof(Func<,>).MakeGenericType(typeof(MutableValue[]), resultType);
					invokeFunc = Delegate.CreateDelegate(invokeType, targetUObject, methodInfo);
				}
			}
			else
			{
				error = true;
				invokeFunc = null;
			}
		}

		private Func<Rusult> CreateFunc<Rusult>(MethodInfo methodInfo)
		{
			// Creates an instance delegate closed over targetUObject. CreateDelegate throws
			// ArgumentException if the method's signature does not fit the requested Func type.
			return (Func<Rusult>)Delegate.CreateDelegate(typeof(Func<Rusult>), targetUObject, methodInfo);
		}

		private Func<MutableValue[], Rusult> CreateFuncMutable<Rusult>(MethodInfo methodInfo)
		{
			return (Func<MutableValue[], Rusult>)Delegate.CreateDelegate(typeof(Func<MutableValue[], Rusult>), targetUObject, methodInfo);
		}

		private void InvokeDelegate()
		{
			if (invokeFunc == null)
				return;

			// Each test needs the exact constructed Func type that InvokeDelegate's partner
			// InitDelegate produced. The first ten tests cover the parameterless form and the next
			// ten the MutableValue[] form.
			if (invokeFunc is Func<int>)
				returnValue.IntValue = (invokeFunc as Func<int>)();
			else if (invokeFunc is Func<float>)
				returnValue.FloatValue = (invokeFunc as Func<float>)();
			else if (invokeFunc is Func<bool>)
				returnValue.BoolValue = (invokeFunc as Func<bool>)();
			else if (invokeFunc is Func<string>)
				returnValue.StringValue = (invokeFunc as Func<string>)();
			else if (invokeFunc is Func<Vector2>)
				returnValue.Vector2Value = (invokeFunc as Func<Vector2>)();
			else if (invokeFunc is Func<Vector3>)
				returnValue.Vector3Value = (invokeFunc as Func<Vector3>)();
			else if (invokeFunc is Func<Vector4>)
				returnValue.Vector4Value = (invokeFunc as Func<Vector4>)();
			else if (invokeFunc is Func<Quaternion>)
				returnValue.QuaternionValue = (invokeFunc as Func<Quaternion>)();
			else if (invokeFunc is Func<Rect>)
				returnValue.RectValue = (invokeFunc as Func<Rect>)();
			else if (invokeFunc is Func<Color>)
				returnValue.ColorValue = (invokeFunc as Func<Color>)();
			else if (invokeFunc is Func<MutableValue[], int>)
				returnValue.IntValue = (invokeFunc as Func<MutableValue[], int>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], float>)
				returnValue.FloatValue = (invokeFunc as Func<MutableValue[], float>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], bool>)
				returnValue.BoolValue = (invokeFunc as Func<MutableValue[], bool>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], string>)
				returnValue.StringValue = (invokeFunc as Func<MutableValue[], string>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Vector2>)
				returnValue.Vector2Value = (invokeFunc as Func<MutableValue[], Vector2>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Vector3>)
				returnValue.Vector3Value = (invokeFunc as Func<MutableValue[], Vector3>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Vector4>)
				returnValue.Vector4Value = (invokeFunc as Func<MutableValue[], Vector4>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Quaternion>)
				returnValue.QuaternionValue = (invokeFunc as Func<MutableValue[], Quaternion>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Rect>)
				returnValue.RectValue = (invokeFunc as Func<MutableValue[], Rect>)(paramValue);
			else if (invokeFunc is Func<MutableValue[], Color>)
				returnValue.ColorValue = (invokeFunc as Func<MutableValue[], Color>)(paramValue);
			else
			{
				// Only Unity Object and enum delegates reach this branch. One generic argument
				// means Func<T>; two mean Func<MutableValue[], T>, with the result type at index
				// 1. Enum results go to IntValue and Objects to ObjectValue.
				Type[] generics = invokeFunc.GetType().GetGenericArguments();

				if (generics.Length == 1)
				{
					Type resType = generics[0];

					if (resType.IsEnum)
					{
						object value = invokeFunc.DynamicInvoke();
						returnValue.IntValue = (int)value;
					}
					else if (ReflectHelper.IsAssignableTo<UnityEngine.Object>(resType))
					{
						var value = invokeFunc.DynamicInvoke() as UnityEngine.Object;
						returnValue.ObjectValue = value;
					}
				}
				else if (generics.Length == 2)
				{
					Type resType = generics[1];

					if (resType.IsEnum)
					{
						// paramValue is wrapped in an object[] so that DynamicInvoke passes the
						// array as one argument instead of spreading its elements as separate
						// arguments.
						object value = invokeFunc.DynamicInvoke(new object[] { paramValue });
						returnValue.IntValue = (int)value;
					}
					else if (ReflectHelper.IsAssignableTo<UnityEngine.Object>(resType))
					{
						var value = invokeFunc.DynamicInvoke(new object[] { paramValue }) as UnityEngine.Object;
						returnValue.ObjectValue = value;
					}
				}
			}
		}
	}
}
