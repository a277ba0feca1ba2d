/*
 * Holds the ordered injection points for one type and runs them against a target, with an optional
 * destroy point kept apart.
 */
using System;
using System.Collections.Generic;

namespace CALTAVIA.IOC.Injection
{
	public class Injection
	{
		public Injection (Type targetType, ICollection<InjectionPoint> injectionPoints, InjectionPoint destroyInjectionPoint = null)
		{
			if (targetType.IsNull ()) {
				throw new ArgumentNullException ("targetType");
			}

			// An empty list is rejected. Injections always adds a constructor point, so it never
			// passes one.
			if (injectionPoints.IsBlank ()) {
				throw new ArgumentException ("injectionPoints");
			}

			this.targetType = targetType;
			this.injectionPoints = injectionPoints;
			this.destroyInjectionPoint = destroyInjectionPoint;
		}

		public void Inject (ref object target, Injector injector)
		{
			// Points run in list order: constructor, fields, properties, then init method. Member
			// points rely on the target the constructor point created.
			foreach (InjectionPoint injectionPoint in this.injectionPoints) {
				injectionPoint.Inject (ref target, injector);
			}
		}

		public void Destroy (ref object target)
		{
			if (this.destroyInjectionPoint.IsNotNull ()) {
				// No injector is passed, so the destroy method gets no resolved arguments.
				this.destroyInjectionPoint.Inject (ref target, null);
			}
		}

		public Type TargetType { get { return this.targetType; } }

		public ICollection<InjectionPoint> InjectionPoints { get { return this.injectionPoints; } }

		private Type targetType;
		private ICollection<InjectionPoint> injectionPoints;
		private InjectionPoint destroyInjectionPoint;
	}
}
