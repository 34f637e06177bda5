/*
 * Declares the managed side of a Java interface with one member, a read-only Identity property.
 * The Register attribute names IAuthenticationProviderInvoker as the type that dispatches calls on
 * Java objects implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='AuthenticationProvider']"
    [Register ("syravo/core/AuthenticationProvider", "", "Syravo.Core.IAuthenticationProviderInvoker")]
    public interface IAuthenticationProvider : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// Reading Identity calls the Java getIdentity() method. The handler named in the attribute
        /// lets Java reach a managed implementation.
        /// </summary>
        global::Syravo.Core.IIdentity Identity {
            // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='AuthenticationProvider']/method[@name='getIdentity' and count(parameter)=0]"
            [Register ("getIdentity", "()Lsyravo/core/Identity;", "GetGetIdentityHandler:Syravo.Core.IAuthenticationProviderInvoker, Syravo.Core")]
            get;
        }

    }
}
