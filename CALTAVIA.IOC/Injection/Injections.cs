/*
 * Builds the Injection for a type through reflection. It adds one constructor point, then field
 * and property points for members marked Inject, then at most one init method, and it keeps a
 * destroy method apart. GetMemberInfos walks from the type up its base classes, so derived members
 * come before inherited ones. Names come from NamedAttribute on the member or parameter.
 * Descriptors join the member's type and name into the Key used at injection time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 此类里面是一些IOC提供的功能，完成对象的注入并进行管理。
	/// </summary>
	public static class Injections
	{
		/// <summary>
		/// 为类型创建一个 <see cref = "Injection"/>。通常什么都不用做，IOC会自动调这个方法。
		/// </summary>
		public static Injection CreateInjection (Type type)
		{
			if (type.IsNull ()) {
				throw new ArgumentNullException ("type");
			}

			List<InjectionPoint> injectionPoints = new List<InjectionPoint> ();
			// Only public instance constructors are considered, and a type without any throws
			// immediately.
			ConstructorInfo[] ctorInfos = type.GetConstructors (BindingFlags.Instance | BindingFlags.Public);
			if (ctorInfos.IsBlank ()) {
				throw new NullReferenceException ("不能没有公开的构造函数!");
			}

			ConstructorInfo ctorInfoByAttribute = null; // 哪个构造函数有这个特性哪个就是要调用的构造函数
			ConstructorInfo defaultCtorInfo = null; // 默认构造函数

			foreach (ConstructorInfo ctorInfo in ctorInfos) {
				// 先获取构造函数特性
				if (ctorInfo.GetCustomAttributes (typeof(InjectConstructorAttribute), false).IsNotBlank ()) {
					ctorInfoByAttribute = ctorInfo;
					break;
				}

				// 如果构造函数没有参数
				if (ctorInfo.GetParameters ().Length == 0) {
					defaultCtorInfo = ctorInfo;
				}
			}

			if (ctorInfoByAttribute.IsNotNull ()) {
				ParameterInfo[] paramInfos = ctorInfoByAttribute.GetParameters ();

				ParamDesc[] paramDescs = new ParamDesc[paramInfos.Length];
				for (int i = 0; i < paramInfos.Length; i++) {
					paramDescs [i] = CreateParamDesc (paramInfos [i]);
				}

				ConstructorDesc desc = new ConstructorDesc (ctorInfoByAttribute, paramDescs);
				injectionPoints.Add (new ConstructorInjectionPoint (type, desc));
			} else if (defaultCtorInfo.IsNotNull ()) {
				ConstructorDesc desc = new ConstructorDesc (defaultCtorInfo, null);
				injectionPoints.Add (new ConstructorInjectionPoint (type, desc));
			} else {
				// A null desc still yields a point, so existing instances can have their members
				// injected even though new instances cannot be built.
				injectionPoints.Add (new ConstructorInjectionPoint (type, null));
			}

			// Fields are added before properties, and each group keeps derived-first order.
			foreach (FieldInfo fieldInfo in GetMemberInfos<FieldInfo> (type)) {
				FieldDesc desc;
				if (TryCreateFieldDesc (fieldInfo, out desc)) {
					injectionPoints.Add (new FieldInjectionPoint (type, desc));
				}
			}

			foreach (PropertyInfo propertyInfo in GetMemberInfos<PropertyInfo> (type)) {
				PropertyDesc desc;
				if (TryCreatePropertyDesc (propertyInfo, out desc)) {
					injectionPoints.Add (new PropertyInjectionPoint (type, desc));
				}
			}

			// The method list is fetched once and scanned twice, once for init and once for
			// destroy.
			List<MethodInfo> methodInfos = GetMemberInfos<MethodInfo> (type);
			foreach (MethodInfo methodInfo in methodInfos) {
				MethodDesc desc;
				if (TryCreateMethodDesc<InitMethodAttribute> (methodInfo, out desc)) {
					injectionPoints.Add (new MethodInjectionPoint (type, desc));
					// The break keeps only the first init method, which is the most-derived one
					// when several classes declare one.
					break;
				}
			}

			MethodInjectionPoint destroyInjectionPoint = null;
			foreach (MethodInfo methodInfo in methodInfos) {
				MethodDesc desc;
				if (TryCreateMethodDesc<DestroyMethodAttribute> (methodInfo, out desc)) {
					// The destroy point is not added to the normal points, so Inject never calls
					// it.
					destroyInjectionPoint = new MethodInjectionPoint (type, desc);
					break;
				}
			}

			return new Injection (type, injectionPoints, destroyInjectionPoint);
		}

		/// <summary>
		/// 创建一个构造参数信息
		/// </summary>
		private static ParamDesc CreateParamDesc (ParameterInfo paramInfo)
		{
			return new ParamDesc (paramInfo, GetNamedBy (paramInfo));
		}

		/// <summary>
		/// 通过 <see cref = "NamedAttribute"/> 取出名称
		/// </summary>
		private static string GetNamedBy (ICustomAttributeProvider info)
		{
			NamedAttribute namedAttribute;
			if (TryGetAttributeBy<NamedAttribute> (info, out namedAttribute)) {
				return namedAttribute.Name;
			}

			return null;
		}

		/// <summary>
		/// 尝试创建一个字段描述
		/// </summary>
		private static bool TryCreateFieldDesc (FieldInfo fieldInfo, out FieldDesc desc)
		{
			InjectAttribute injectAttribute;
			if (TryGetAttributeBy<InjectAttribute> (fieldInfo, out injectAttribute)) {
				string namedName = GetNamedBy (fieldInfo);
				desc = new FieldDesc (fieldInfo, namedName, injectAttribute.Optional);
				return true;
			}

			desc = null;
			return false;
		}

		/// <summary>
		/// 尝试创建一个属性描述
		/// </summary>
		private static bool TryCreatePropertyDesc (PropertyInfo property, out PropertyDesc desc)
		{
			InjectAttribute injectAttribute;
			if (TryGetAttributeBy<InjectAttribute> (property, out injectAttribute)) {
				if (!property.CanWrite) {
					// A read-only property marked Inject fails when the Injection is built, not
					// later when injection runs.
					throw new Exception ("Inject属性不能是只读的!! " + property.Name);
				}

				string namedName = GetNamedBy (property);
				desc = new PropertyDesc (property, namedName, injectAttribute.Optional);
				return true;
			}

			desc = null;
			return false;
		}

		/// <summary>
		/// 尝试创建一个方法描述
		/// </summary>
		private static bool TryCreateMethodDesc<TAttr> (MethodInfo methodInfo, out MethodDesc desc) where TAttr : Attribute
		{
			TAttr attr;
			// 如果方法有这个特性, 就是要创建的方法
			if (TryGetAttributeBy<TAttr> (methodInfo, out attr)) {
				ParameterInfo[] paramInfos = methodInfo.GetParameters ();
				// A method without parameters stores null ParamDescs, and MethodInjectionPoint
				// then invokes it with no arguments.
				if (paramInfos.IsBlank ()) {
					// 没参数
					desc = new MethodDesc (methodInfo, null);
				} else {
					// 有参数
					ParamDesc[] paramDescs = new ParamDesc[paramInfos.Length];
					for (int i = 0; i < paramInfos.Length; i++) {
						ParameterInfo paramInfo = paramInfos [i];
						string namedName = GetNamedBy (paramInfo);
						paramDescs [i] = new ParamDesc (paramInfo, namedName);
					}

					desc = new MethodDesc (methodInfo, paramDescs);
				}

				return true;
			}

			desc = null;
			return false;
		}

		/// <summary>
		/// 尝试用属性提供者获取一个特性. 比如 <see cref = "MemberInfo"/>, <see cref = "ParameterInfo"/>
		/// </summary>
		private static bool TryGetAttributeBy<T> (ICustomAttributeProvider info, out T attr) where T : Attribute
		{
			// The inherit argument is false, so only attributes placed directly on this member
			// count, and the first match is taken.
			object[] attrs = info.GetCustomAttributes (typeof(T), false);
			if (attrs.IsNotBlank ()) {
				attr = ((T)attrs [0]);
				return true;
			}

			attr = null;
			return false;
		}

		/// <summary>
		/// 获取某类型的所有成员信息, 从上往下. 比如传个类型 <see cref = "FieldInfo"/>, 就返回所有 <see cref = "FieldInfo"/>
		/// </summary>
		private static List<T> GetMemberInfos<T> (Type type, List<T> memberInfos = null) where T : MemberInfo
		{
			memberInfos = memberInfos ?? new List<T> ();
			BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

			MemberInfo[] typeMemberInfos;
			// T selects which reflection call is used, and anything that is neither a field nor a
			// property is read as methods.
			if (typeof(FieldInfo).IsAssignableFrom (typeof(T))) {
				typeMemberInfos = type.GetFields (bindingFlags);
			} else if (typeof(PropertyInfo).IsAssignableFrom (typeof(T))) {
				typeMemberInfos = type.GetProperties (bindingFlags);
			} else {
				typeMemberInfos = type.GetMethods (bindingFlags);
			}

			foreach (MemberInfo memberInfo in typeMemberInfos) {
				// GetFields, GetProperties and GetMethods also return inherited public members.
				// Keeping only those declared on this type prevents duplicates, and the recursion
				// collects each base type's own members, including private ones.
				if (memberInfo.DeclaringType == type) {
					memberInfos.Add ((T)memberInfo);
				}
			}

			Type baseType = type.BaseType;
			// The walk stops at object. For B : A, it collects B's members, then A's members, then
			// ends.
			if (baseType.IsClass && !baseType.Equals (typeof(object))) {
				GetMemberInfos<T> (baseType, memberInfos);
			}

			return memberInfos;
		}
	}
}
