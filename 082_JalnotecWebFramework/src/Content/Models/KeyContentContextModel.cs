/*
 * Extends a content context with an integer key that also takes part in equality and hashing. The
 * copy constructors take the base context fields from any context and the key separately.
 */
using System;

namespace Jalnotec.WebFramework.Content.Models
{
    public class KeyContentContextModel : ContentContextModel, IEquatable<KeyContentContextModel>
    {
        public KeyContentContextModel()
        {
        }

        /// <summary>
        /// copyFrom.Key is read before the base null check runs, so a null argument here throws
        /// NullReferenceException rather than ArgumentNullException.
        /// </summary>
        public KeyContentContextModel(KeyContentContextModel copyFrom)
          : this(copyFrom, copyFrom.Key)
        {
        }

        public KeyContentContextModel(ContentContextModel copyFrom, int key)
          : base(copyFrom)
        {
            Key = key;
        }

        public int Key { get; set; }

        public bool Equals(KeyContentContextModel other)
        {
            return base.Equals(other) && Key == other.Key;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as KeyContentContextModel);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ Key;
        }
    }
}
