/*
 * Wraps a caller-supplied byte array in a MemoryStream whose writes depend on a shared ISealable:
 * the seal flag is read on each call rather than cached, so sealing the object after construction
 * blocks later writes at once.
 */
using PostSharp.Patterns.Contracts;
using System;
using System.IO;

namespace SolteLio.IO
{
    /// <summary>
    /// A <see cref="MemoryStream"/> whose <see cref="CanWrite"/> property is determined by an associated <see cref="ISealable"/> object.
    /// </summary>
    public class SealableMemoryStream : MemoryStream
    {
        private readonly ISealable _sealable;

        public SealableMemoryStream([NotNull] ISealable sealable, byte[] buffer) : base(buffer)
        {
            _sealable = sealable;
        }

        public SealableMemoryStream([NotNull] ISealable sealable, byte[] buffer, int index, int count) : base(buffer, index, count)
        {
            _sealable = sealable;
        }

        /// <summary>
        /// Reports false while sealed; otherwise defers to the base stream's own writability.
        /// </summary>
        public override bool CanWrite => _sealable.IsSealed ? false : base.CanWrite;

        private void ThrowIfSealed()
        {
            if (_sealable.IsSealed) throw new InvalidOperationException("This instance is sealed.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Checked before the base write so a sealed stream's buffer stays unchanged.
            ThrowIfSealed();
            base.Write(buffer, offset, count);
        }

        public override void WriteByte(byte value)
        {
            ThrowIfSealed();
            base.WriteByte(value);
        }
    }
}
