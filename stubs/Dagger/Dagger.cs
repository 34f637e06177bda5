// Stand-in for the Dagger binding and the javax.inject it builds on, as the Syravo bindings name them: types only.
using System;
using Android.Runtime;

namespace JavaX.Inject
{
	[Register ("javax/inject/Provider", "", "")]
	public interface IProvider : IJavaObject
	{
		Java.Lang.Object Get ();
	}
}

namespace Dagger.Internal
{
	[Register ("dagger/internal/Factory", "", "")]
	public interface IFactory : JavaX.Inject.IProvider
	{
	}
}
