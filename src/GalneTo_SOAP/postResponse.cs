/*
 * Response shape that pairs a message string with an id string.
 */
namespace lemnisk
{
    public class postResponse
    {
        public string message { get; set; }
        public string id { get; set; }
    }

}
