using System;
using SharedCS.Settings;

namespace FileServerFrontEnd
{
    public class ProfileNameIdPair
    {
        private string _name_;
        private UniqueProfileID _id_;
        public UniqueProfileID ID { get { return _id_; } }
        public string Name { get { return _name_; } set { _name_ = value; } }

        // construct and return an empty ProfileNameIdPair
        public static ProfileNameIdPair NullProfileNameIdPair()
        {
            return new ProfileNameIdPair();
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected ProfileNameIdPair()
        {
            _name_ = string.Empty;
            _id_ = null;
        }

        /// <summary>
        /// Construct a name with a new ID.
        /// </summary>
        /// <param name="name">The profile name (users see this).</param>
        public ProfileNameIdPair(string name)
        {
            _name_ = name;
            // Each call makes a fresh ID, so two pairs built from the same name are not equal.
            _id_ = new UniqueProfileID();
        }

        /// <summary>
        /// Construct a name with an ID.
        /// </summary>
        /// <param name="name">The profile name (users see this).</param>
        /// <param name="id">The profile ID (users do not see this).</param>
        public ProfileNameIdPair(string name, UniqueProfileID id)
        {
            _name_ = name;
            _id_ = id;
        }

        /// <summary>
        /// Return a string representing this object.
        /// </summary>
        /// <returns>a string</returns>
        public override string ToString()
        {
            return _name_;
        }

        /// <summary>
        /// Determine whether this pair identifies an actual profile.
        /// </summary>
        public bool IsValidProfile()
        {
            // Only the name decides validity, so a named pair with a null ID still counts as a
            // real profile.
            return null != _name_ && 0 < _name_.Length;
        }

        /*
         * Determine whether this object represents the default processing, whether
         * through an implied underlying default profile or through the absence of
         * any profile at all.
         * 
         * @return true if default processing is set
         */
        public bool IsDefaultOrNoProfile()
        {
            // True only for a null ID with an empty name. A subclass instance never matches,
            // because Equals compares exact types.
            return this.Equals(NullProfileNameIdPair());
        }

        /// <summary>
        /// Redeclare "equals" operator to use the underlying object instead of the container.
        /// </summary>
        /// <param name="obj">object under test</param>
        /// <returns>true if equal</returns>
        public override bool Equals(object obj)
        {
            // Exact type match, so a subclass instance never equals a base instance with the same
            // fields.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ProfileNameIdPair right = (ProfileNameIdPair)obj;

            // Both ID and name must match. Identical references, including two null IDs, count as
            // matching before Equals is called on the ID.
            return (_id_ == right._id_ || ((null != _id_) && _id_.Equals(right._id_))) &&
                    _name_.Equals(right._name_);
        }

        /// <summary>
        /// Redeclare "hash function" to hash the UPID instead of the container.
        /// </summary>
        /// <returns>a number for the UPID</returns>
        public override int GetHashCode()
        {
            string controlValue = this.Name;
            // Hash the ID text when an ID exists, else the name. This agrees with Equals, since
            // equal pairs share both ID and name.
            if (ID != null) controlValue = this.ID.ToString();

            return controlValue.GetHashCode();
        }
    }
}
