/*
 * Holds fixed strings sent as the PSU device OS and user agent.
 */
namespace obletec.zaldaTec.Models
{
    class Consts
    {
        public const string PSU_Device_OS = "Example Software Ltd";
        public const string PSU_User_Agent = "obletec.zaldaTec";
    }

}
