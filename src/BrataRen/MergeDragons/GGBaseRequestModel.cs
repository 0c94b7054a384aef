/*
 * Holds the sender, the recipient and the key shared by the request types. The constructor is
 * protected, so an instance is built only through a subclass.
 */
namespace BrataRen.MergeDragons
{
    public abstract class GGBaseRequestModel
    {
        public GGUserModel From;
        public GGUserModel To;
        public string RequestKey;

        protected GGBaseRequestModel(GGUserModel i_from, GGUserModel i_to, string i_requestKey)
        {
            From = i_from;
            To = i_to;
            RequestKey = i_requestKey;
        }
    }
}
