/*
 * Lets form-field wrappers read and write one data form, either given directly or found as a child
 * of a parent fragment. Each wrapper resolves its form lazily through GetDataForm and caches it in
 * _dataForm. Reads never create a form. A write call creates a form and attaches it to the parent,
 * so a wrapper can be made before any form exists.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Reflection;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
    public abstract class XDataFormFields
    {
        private readonly XFragment _parent;
        private XDataForm _dataForm;

        /// <summary>
        /// A null wrapper converts to null. A wrapper with no form converts to XDataForm.Empty, not
        /// null, so callers can read fields without a null check.
        /// </summary>
        public static implicit operator XDataForm(XDataFormFields value)
        {
            if (value == null)
                return null;
            return value.GetDataForm() ?? XDataForm.Empty;
        }

        protected XDataFormFields() { }

        protected XDataFormFields([NotNull] XDataForm dataForm)
        {
            _dataForm = dataForm;
        }

        protected XDataFormFields([NotNull] XFragment parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Once a form is found or created it is cached and the parent is not queried again. While
        /// the parent has no form and forWrite is false, nothing is cached, so every later call
        /// asks the parent again. With forWrite and no parent, the new form lives only in this
        /// wrapper.
        /// </summary>
        protected XDataForm GetDataForm(bool forWrite = false)
        {
            if (_dataForm != null)
                return _dataForm;
            _dataForm = _parent?.Get<XDataForm>();
            if (_dataForm == null && forWrite)
            {
                _dataForm = new XDataForm();
                _parent?.Set(_dataForm);
            }
            return _dataForm;
        }

        /// <summary>
        /// Yields an empty sequence, never null, when no form is found.
        /// </summary>
        public IEnumerable<XDataField> All => GetDataForm()?.To(x => x.Fields) ?? Enumerable.Empty<XDataField>();
    }
}
