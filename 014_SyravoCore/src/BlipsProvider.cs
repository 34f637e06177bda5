using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='BlipsProvider']"
    [Register ("syravo/core/BlipsProvider", "", "Syravo.Core.IBlipsProviderInvoker")]
    public interface IBlipsProvider : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BlipsProvider']/method[@name='sendBlip' and count(parameter)=2 and parameter[1][@type='syravo.core.PageView'] and parameter[2][@type='syravo.core.BlipsGroup']]"
        [Register ("sendBlip", "(Lsyravo/core/PageView;Lsyravo/core/BlipsGroup;)V", "GetSendBlip_Lsyravo_core_PageView_Lsyravo_core_BlipsGroup_Handler:Syravo.Core.IBlipsProviderInvoker, Syravo.Core")]
        void SendBlip (global::Syravo.Core.PageView p0, global::Syravo.Core.BlipsGroup p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BlipsProvider']/method[@name='sendBlip' and count(parameter)=2 and parameter[1][@type='syravo.core.UserAction'] and parameter[2][@type='syravo.core.BlipsGroup']]"
        [Register ("sendBlip", "(Lsyravo/core/UserAction;Lsyravo/core/BlipsGroup;)V", "GetSendBlip_Lsyravo_core_UserAction_Lsyravo_core_BlipsGroup_Handler:Syravo.Core.IBlipsProviderInvoker, Syravo.Core")]
        void SendBlip (global::Syravo.Core.UserAction p0, global::Syravo.Core.BlipsGroup p1);

    }
}
