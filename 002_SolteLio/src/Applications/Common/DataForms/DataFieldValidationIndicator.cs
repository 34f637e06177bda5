/*
 * Names the indicator a data field can show for its validation result. The enum holds no logic and
 * declares four members.
 */
namespace SolteLio.Applications.Common.DataForms {
    using System.Linq.Expressions;
    using SolteLio.Applications.Forms.Common.DataForms;
    using SolteLio.Applications.Forms.Resources;
    using SolteLio.Data;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Messaging.Modules.DataForms.Protocol.XDataTypes;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;
    using SolteLio.Validation;
    using Reactive;
    using Threading;
    using System.Reactive.Linq;
    using SolteLio.Reactive;
    using SolteLio.Reactive.Add_Properties;
    using SolteLio.Reactive.Operators;
    using SolteLio.Reactive.Properties;
    using MutableProperties = Reactive.Properties;

    [CancelAsync]
    public enum DataFieldValidationIndicator
    {
        /// <summary>
        /// None has the underlying value zero, so an unassigned field or a default value of this
        /// type reads as None.
        /// </summary>
        None,
        /// <summary>
        /// Values are numbered in declaration order (Circle 1, Cross 2, Tick 3), so reordering or
        /// inserting members changes any stored integer.
        /// </summary>
        Circle,
        Cross,
        Tick
    }

}
