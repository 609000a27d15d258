/*
 * Builds a research queue timer from a JSON node, adding the research type, level and help
 * counters to the base timer, plus a localized description. The overrides report whether help was
 * requested, give the "research" type tag and write a metrics entry.
 */
using I2.Loc;
using SimpleJson;

public class ResearchTimer : QueueTimer
{
		byte m_TypeId;
		byte m_Level;
		ushort m_HelpsRequested;
		ushort m_HelpsReceived;
        string m_Description;
		

		public byte TypeId { get { return m_TypeId;} }
		public byte Level { get { return m_Level; } }
		public ushort HelpsRequested { get { return m_HelpsRequested; } set { m_HelpsRequested = value; } }
		public ushort HelpReceived { get { return m_HelpsReceived;} set { m_HelpsReceived = value; } }
		public override string Description { get { return m_Description; } }


		/// <summary>
		/// Each key is optional, and a missing key leaves its field at zero, so the description
		/// then uses names[0] and level 0.
		/// </summary>
		public ResearchTimer( JSONNode researchTimerObject) : base (researchTimerObject)
		{
			object value;
			if ( researchTimerObject.TryGetValue ("type", out value) ) m_TypeId = value.ToByte () ;
			if ( researchTimerObject.TryGetValue ("level", out value) ) m_Level = value.ToByte ();
			if ( researchTimerObject.TryGetValue ("helps_requested", out value) ) m_HelpsRequested = value.ToUInt16 ();
			if ( researchTimerObject.TryGetValue ("helps_received", out value) ) m_HelpsReceived = value.ToUInt16 ();
            // For type 3 and level 2 this joins Research, names[3], Level and 2 with single
            // spaces, in the current localization.
            m_Description = ScriptLocalization.Research + " " + ResearchTypes.names[m_TypeId] + " " + ScriptLocalization.Level + " " + m_Level;
		}

        public override bool isHelpRequested()
        {
            return m_HelpsRequested > 0;
        }

        public override string GetStringType()
        {
            return "research";
        }
        
        public override void Log()
        {
            MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Research"); // log help request Research
        }
}
