/*
 * Request body: contact identifiers, a type and the nested lead properties, all serialized onward.
 */
namespace lemnisk
{
    public class postRequest
    {
        public string Email { get; set; }

        public string mobileNumber { get; set; }
        public string userid { get; set; }
        public string type { get; set; }

        public Properties properties { get; set; }
    }
}
