/*
 * Carries a profile's name and ID pair plus a load-error flag that outside code can only read;
 * derived classes set it through the protected field.
 */
namespace FileServerFrontEnd
{
    public class BaseProfile : IBaseProfile
    {
        public BaseProfile( string profileName )
        {
            _nameIdPair = new ProfileNameIdPair( profileName );
        }

        public BaseProfile( ProfileNameIdPair nameAndId )
        {
            // Builds a fresh pair from the given name and ID.
            _nameIdPair = new ProfileNameIdPair( nameAndId.Name, nameAndId.ID );
        }

        public ProfileNameIdPair NameAndId
        {
            get { return _nameIdPair; }
            set { _nameIdPair = value; }
        }

        public bool ErrorLoadingProfile
        {
            get { return _errorLoadingProfile; }
        }

        protected ProfileNameIdPair _nameIdPair;

        protected bool _errorLoadingProfile;
    }
}
