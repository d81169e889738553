/*
 * Request and reply for fetching a connection specification. PublicOnly starts true, and the reply
 * has no parameterless constructor, so it must be built from a CSConnectionSpecification.
 */
namespace IXLAVO.SkyCommand.DTO {
    using System;
    
    
    public class MIPClientConfigRequest {
        
        public bool PublicOnly { get; set; } = true;
        
        public virtual System.Guid ConnectToID { get; set; }
    }
    
    public class MIPClientConfigResponse {
        
        public MIPClientConfigResponse(CSConnectionSpecification cs) {
            ConnectionSpecification = cs;
        }
        
        public virtual CSConnectionSpecification ConnectionSpecification { get; set; }
    }
}
