/*
 * Declares hidden data-form fields that hold stored SCRAM credential data: iteration count, salt,
 * server key, stored key and a temporary-password flag. Each field's Converter takes only the
 * first value and casts it to the field type, and each definition is sealed through AsSealed once
 * it is initialized.
 */
using System;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    public static class ScramFields
    {
        /// <summary>
        /// This is the only field here with validation, which declares it as xs:int with basic
        /// validation.
        /// </summary>
        public static readonly XDataField<int?> IterationCount = new XDataField<int?>
        {
            Name = (XDataName)"scram_iterations",
            Type = "hidden",
            Description = "The iteration count to use when salting a password for SCRAM authentication",
            Validate = new XDataValidate
            {
                Basic = new XDataValidateBasic(),
                DataType = "xs:int",
            },
            Converter = values => (int?)values.FirstOrDefault(),
        }.AsSealed();

        public static readonly XDataField<string> Salt = new XDataField<string>
        {
            Name = (XDataName)"scram_salt",
            Type = "hidden",
            Description = "The salt to use when salting a password for SCRAM authentication",
            Converter = values => (string)values.FirstOrDefault(),
        }.AsSealed();

        public static readonly XDataField<string> ServerKey = new XDataField<string>
        {
            Name = (XDataName)"scram_server_key",
            Type = "hidden",
            Description = "The server key for use with SCRAM authentication",
            Converter = values => (string)values.FirstOrDefault(),
        }.AsSealed();

        public static readonly XDataField<string> StoredKey = new XDataField<string>
        {
            Name = (XDataName)"scram_stored_key",
            Type = "hidden",
            Description = "The stored key for use with SCRAM authentication",
            Converter = values => (string)values.FirstOrDefault(),
        }.AsSealed();

        /// <summary>
        /// This flag marks a password that should be reset at the next login.
        /// </summary>
        public static readonly XDataField<bool?> IsTemporary = new XDataField<bool?>
        {
            Name = (XDataName)"scram_temp",
            Type = "hidden",
            Description = "This is a temporary password that should be reset at next login",
            Converter = values => (bool?)values.FirstOrDefault(),
        }.AsSealed();
    }
}
