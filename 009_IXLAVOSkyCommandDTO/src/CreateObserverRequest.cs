/*
 * Request to create one or more observers, each a name with string arguments. The constructor
 * starts Observers empty so callers can add to it straight away, but each Arguments dictionary
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class CreateObserverRequest
    {
        public List<ObserverInfo> Observers { get; set; }

        public CreateObserverRequest()
        {
            Observers = new List<ObserverInfo>();
        }
    }

    public class ObserverInfo
    {
        public String Name { get; set; }

        public Dictionary<String,String> Arguments { get; set; }
    }
}
