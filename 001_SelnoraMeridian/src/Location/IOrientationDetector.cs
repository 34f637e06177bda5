/*
 * Declares the managed side of a Java orientation detector and its nested listener, so .NET code
 * can call a Java detector or implement the listener and have Java call it. Each Register
 * attribute gives the Java type or method name, its JNI signature, and the invoker type and
 * handler method that carry calls across JNI. A caller hands the detector a listener through
 * SetListener and feeds it location, orientation and route-step readings through CheckOrientation.
 * According to the listener's own docs, the detector answers through OnOrientationRight or
 * OnOrientationWrong, and Reset takes no input.
 */
using System;
using Android.Runtime;

namespace Selnora.Meridian.Location
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.location']/interface[@name='OrientationDetector']"
	[Register ("com/arubanetworks/meridian/location/OrientationDetector", "", "Selnora.Meridian.Location.IOrientationDetectorInvoker")]
	public interface IOrientationDetector : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The JNI signature lists three object parameters in the order MeridianLocation,
		/// MeridianOrientation, RouteStep, followed by a void return, so the parameter order here
		/// must match it exactly. The handler name spells out those types so it stays unique.
		/// </summary>
		[Register ("checkOrientation", "(Lcom/arubanetworks/meridian/location/MeridianLocation;Lcom/arubanetworks/meridian/location/MeridianOrientation;Lcom/arubanetworks/meridian/maps/directions/RouteStep;)V", "GetCheckOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_Handler:Selnora.Meridian.Location.IOrientationDetectorInvoker, Selnora.Meridian")]
		void CheckOrientation (global::Selnora.Meridian.Location.MeridianLocation p0, global::Selnora.Meridian.Location.MeridianOrientation p1, global::Selnora.Meridian.Maps.Directions.RouteStep p2);

		/// <summary>
		/// The signature ()V means no arguments and no result, so only the handler name ties this
		/// method to the invoker.
		/// </summary>
		[Register ("reset", "()V", "GetResetHandler:Selnora.Meridian.Location.IOrientationDetectorInvoker, Selnora.Meridian")]
		void Reset ();

		/// <summary>
		/// The $ in the parameter type marks the Java nested class OrientationDetector.Listener,
		/// which is the IOrientationDetectorListener declared below.
		/// </summary>
		[Register ("setListener", "(Lcom/arubanetworks/meridian/location/OrientationDetector$Listener;)V", "GetSetListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_Handler:Selnora.Meridian.Location.IOrientationDetectorInvoker, Selnora.Meridian")]
		void SetListener (global::Selnora.Meridian.Location.IOrientationDetectorListener p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.location']/interface[@name='OrientationDetector.Listener']"
	[Register ("com/arubanetworks/meridian/location/OrientationDetector$Listener", "", "Selnora.Meridian.Location.IOrientationDetectorListenerInvoker")]
	public interface IOrientationDetectorListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		///   <para>Called whenever the orientation detector feels the user is going in the correct direction.</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/interface[@name='OrientationDetector.Listener']/method[@name='onOrientationRight' and count(parameter)=0]"
		[Register ("onOrientationRight", "()V", "GetOnOrientationRightHandler:Selnora.Meridian.Location.IOrientationDetectorListenerInvoker, Selnora.Meridian")]
		void OnOrientationRight ();

		/// <summary>
		///   <para>Called whenever the orientation detector feels the user is going in the wrong direction.</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/interface[@name='OrientationDetector.Listener']/method[@name='onOrientationWrong' and count(parameter)=0]"
		[Register ("onOrientationWrong", "()V", "GetOnOrientationWrongHandler:Selnora.Meridian.Location.IOrientationDetectorListenerInvoker, Selnora.Meridian")]
		void OnOrientationWrong ();

	}
}
