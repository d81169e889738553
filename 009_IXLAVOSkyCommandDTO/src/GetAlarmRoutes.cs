/*
 * Request body listing device serial numbers; the list has no initializer and starts null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class GetAlarmRoutes
    {        
        public List<String> SerialNumbers { get; set; }    
    }
}
