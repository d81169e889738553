namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// One control button offered for an entity; InceptionActionDTO builds these.
    /// </summary>
    public class EntityControlOption
    {
        /// <summary>
        /// Custom name for command defined in RLSkyTunnel 
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        /// Skycommand button icon - this was a stupid idea, make config stuff just rely on the ClassColor stuff, coms.json holdover
        /// </summary>
        public string ImageURL { get; set; }

        /// <summary>
        /// Entity = door, output, area, whatever
        /// </summary>
        public string EntityID { get; set; }

        /// <summary>
        /// geolock not yet integrated
        /// </summary>
        public string ActionURL { get; set; }

        /// <summary>
        /// int, enum, timestamp - 
        /// timestamp = 2009-04-15T14:15:55, followed by direction message of IN or OUT
        /// this command affects the door's access rights 
        /// </summary>
        public string ActionData { get; set; }

        /// <summary>
        /// Blue, Green, Red, Yellow, Grey
        /// </summary>
        public string Color { get; set; }


        /// <summary>
        /// CanSetDuration obviously 
        /// </summary>
        public bool CanSetDuration { get; set; }

        /// <summary>
        /// Set for actions such as Disarm that need the user to authenticate again.
        /// </summary>
        public bool RequiresAuthentication { get; set; }

        /// <summary>
        /// For which class to use...
        /// </summary>
        public string ClassColor
        {
            // Matches the exact hex constants from ActionDTOBase; any other value, including null,
            // gives "" and no CSS class.
            get { return Color == ActionDTOBase.HEX_BLUE ? "Monitor-Blue" :
                    Color == ActionDTOBase.HEX_GREEN ? "Monitor-Green" :
                    Color == ActionDTOBase.HEX_GREY ? "Monitor-Grey" :
                    Color == ActionDTOBase.HEX_YELLOW ? "Monitor-Yellow" :
                    Color == ActionDTOBase.HEX_RED ? "Monitor-Red" :
                    ""; }
        }

        /// <summary>
        /// Which row this button should present for in a UI. 
        /// row 1 - 1st row of buttons, 2nd row of buttons etc...
        /// </summary>
        public int UIRowNumber { get; set; } = 1;
    }
}
