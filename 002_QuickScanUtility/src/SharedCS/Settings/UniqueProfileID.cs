using System;

namespace SharedCS.Settings
{
    /// <summary>
    /// Identifies a profile. Every new instance gets a new identity.
    /// </summary>
    public class UniqueProfileID
    {
        private readonly Guid _id = Guid.NewGuid();

        public override bool Equals(object obj)
        {
            UniqueProfileID other = obj as UniqueProfileID;
            return null != other && _id == other._id;
        }

        public override int GetHashCode()
        {
            return _id.GetHashCode();
        }

        public override string ToString()
        {
            return _id.ToString();
        }
    }
}
