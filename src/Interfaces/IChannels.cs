/*
 * Defines the contracts for channels and their gateways. A channel is initialized from a
 * ChannelInfo, keeps gateways that are added and removed through it, and can be started, stopped,
 * paused and resumed. Gateways share that lifecycle and expose a Task for their running work.
 * Outbound channels also carry a Formatter, loaded either by default or per category code and user
 * group.
 */
using eBuzz.BaseClassesNStructs;
using System.Threading.Tasks;
using System.Collections;

namespace eBuzz.Interfaces
{
    public interface IChannel
    {
        string ChannelName { get; }
        int ChannelId { get; }

        void Initialize( ChannelInfo channelInfo );
        void AddGateway( IGateway gateway );
        void RemoveGateway( IGateway gateway );
        void RemoveAllGateway();
        Hashtable Gateways { get; }
        void StartChannel();
        void StopChannel();
        void PauseChannel();
        void ResumeChannel();
    }

    public interface IGateway
    {
        string GatewayName { get; }
        void Initialize( ChannelInfo channelInfo );
        void StartGateway();
        void StopGateway();
        Task GatewayTask { get; }
        void PauseGateway();
        void ResumeGateway();
    }

    public interface IOutboundChannel : IChannel
    {
        Formatter ChannelFormatter { get; set; }
        bool LoadChannelFormatter();
        bool LoadChannelFormatter( string strMsgCatCode, string strUserGroupID );
    }
}
