/*
 * A distribution list is identified only by its name, which is stored as a C-octet string on the
 * wire. Equality is an ordinal, case-sensitive comparison of Name, and the hash is taken from that
 * same name.
 */
using System;
using System.IO;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppDistributionList : IEquatable<SmppDistributionList>, IEquatableEx<SmppDistributionList> {
        public static SmppDistributionList Read([NotNull]BinaryReader reader) {
            return new SmppDistributionList(reader);
        }
        
        private SmppDistributionList(BinaryReader reader) {
            this.Name = reader.ReadCOctectString();
        }
        
        public SmppDistributionList([NotEmpty]string name) {
            this.Name = name;
        }

        public string Name { get; }
        
        public override bool Equals(object obj) {
            return Equatable.Equals<SmppDistributionList>(this, obj);
        }

        public override int GetHashCode() {
            // A null Name hashes to 0. Names differing only in case compare unequal in
            // EqualsMembers and are hashed separately here.
            return this.Name?.GetHashCodeOrdinal() ?? 0;
        }
        
        public void Write([NotNull]BinaryWriter writer) {
            writer.WriteCOctetString(this.Name);
        }

        public bool Equals(SmppDistributionList other) {
            return Equatable.Equals<SmppDistributionList>(this, other);
        }

        public bool EqualsMembers([NotNull]SmppDistributionList other) {
            return string.Equals(this.Name, other.Name, StringComparison.Ordinal);
        }
    }
}
