using System;
using TsmCommon;

namespace Foreign {
	//Component: ThreadedExecEnv5 [ ThreadedExecEnv ]
	public class Com_0105_0138 : TsmRTE.TsmPComponent {
		/// <summary>
		/// Only the user thread is of the mock-client type in this file; the driver and controller
		/// types are referenced by name only.
		/// </summary>
		private Com_0138_0017 ThrUser5;
		private Com_0035_0048 ThrDriver5;
		private Com_0003_0017 ThrCtlr5;

		public Com_0105_0138(TsmRTE.TsmBase oParent, string sInstanceName){
			TsmName =  sInstanceName;
			TsmParent = oParent;
			ThrUser5 = new Com_0138_0017(this, "ThrUser5");
			ThrDriver5 = new Com_0035_0048(this, "ThrDriver5");
			ThrCtlr5 = new Com_0003_0017(this, "ThrCtlr5");
			// mNrComponents must equal the three entries filled below.
			mNrComponents = 3;
			mComponents = new TsmRTE.TsmComponent[mNrComponents];
			mComponents[0] = ThrUser5;
			mComponents[1] = ThrDriver5;
			mComponents[2] = ThrCtlr5;
		} // End of ctor

		public override void TsmConnect(Object oObject) {
            // Ports are wired in both directions, each pairing once with the user as requirer and
            // once with the controller as provider, so each side gets the other's interface;
            // dropping one line leaves that side unbound.
            DoAssembly (ThrUser5, "d_rp_User", ThrCtlr5, "d_pp_User");
			DoAssembly (ThrCtlr5, "d_pp_User", ThrUser5, "d_rp_User");
			// The same two-way pairing links controller and driver on the driver port names; the
			// port strings must match the names each component's switch accepts or a TsmException
			// is thrown.
			DoAssembly (ThrCtlr5, "d_rp_Driver", ThrDriver5, "d_pp_Driver");
			DoAssembly (ThrDriver5, "d_pp_Driver", ThrCtlr5, "d_rp_Driver");
		}
	} // End of component Com_0105_0138
    
	//Implements Interface: TsmICbCtlrClient
    public interface ICbCtlrServer {
      void CbStarted(float fCbStart);
    }
	//Implements Interface: TsmICbDriverClient
    public interface ICbDriverServer {
      void CbBegin(double dPar);
    }
    //Activity: Xmi [TsmSystem]
     public class TsmSystem : TsmRTE.TsmExecComponent {
			private Com_0105_0138 ThreadedExecEnv5;
			    public TsmSystem(TsmRTE.TsmBase oParent) {
				TsmName = "Xmi";
				TsmParent = oParent;
				// Components
				mNrComponents = 1;
				mComponents = new TsmRTE.TsmComponent[mNrComponents];
				ThreadedExecEnv5 = new Com_0105_0138(this, "ThreadedExecEnv5");
				mComponents[0] = ThreadedExecEnv5;
			}         
    } // End of Xmi ( System )

	//Component: ThrUser2 [ Thread ]
	/// <summary>
	///  There should be one instance of this class for each PCOMPONENT instance
	/// </summary>
	 public class Com_0126_0011 : TsmRTE.TsmPComponent {
	  	private Cla_0061_0062 InsCtlrClient;

		public Com_0126_0011(TsmRTE.TsmBase oParent, string sInstanceName){
			TsmName =  sInstanceName;
			TsmParent = oParent;
			// For each attribute or link end in TsmUser there exists an object in TsmUser function component derived by Cla_0061_0062
			InsCtlrClient = new Cla_0061_0062(this, "InsCtlrClient");
            // IsMock is set before the client is registered, so the runtime sees it as a mock from
            // the start.
            InsCtlrClient.IsMock = true;
			// mNrClasses must stay equal to the number of entries in mClasses.
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsCtlrClient;
		} // End of ctor

		// Operation to provided interfaces
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
			string temp_Error;
			// Only d_rp_User is known; it maps to the client's internal port named "Port". Any
			// other name, including null, which matches no case, falls to default and throws.
			switch(sPortName) {
			case "d_rp_User":
	    		return (InsCtlrClient.GetProvidedInterface("Port"));
			default:
				// The path in the message is fixed text and names this component's place in the
				// model, so it must be kept in step if the component moves.
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv2 > ThrUser2 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation GetProvidedInterface

    	// Operation to required interfaces
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
			string temp_Error;
			switch(sPortName) {
			// The provider handed in is forwarded unchanged to the client's "Port"; no check is
			// made here.
			case "d_rp_User":
				InsCtlrClient.SetRequiredInterface("Port", oProvidedInterface);
				return;
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv2 > ThrUser2 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation SetRequiredInterface
	}// End of component Com_0126_0011

    public interface ICtlrServer {
		int Start(Boolean bStart);
    }
    public interface IDriverServer {
		long Begin(int iPar);
    }

	//Component: User5 [ User ]
	/// <summary>
	///  There should be one instance of this class for each PCOMPONENT instance
	/// </summary>
	public class Com_0130_0013 : TsmRTE.TsmPComponent {
	  	private Cla_0061_0062 InsCtlrClient;

		public Com_0130_0013(TsmRTE.TsmBase oParent, string sInstanceName){
			TsmName =  sInstanceName;
			TsmParent = oParent;
			// For each attribute or link end in TsmUser there exists an object in TsmUser function component derived by Cla_0061_0062
			InsCtlrClient = new Cla_0061_0062(this, "InsCtlrClient");
            InsCtlrClient.IsMock = true;
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsCtlrClient;
		} // End of ctor

		// Operation to provided interfaces
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
	    		return (InsCtlrClient.GetProvidedInterface("Port"));
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv5 > User5 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation GetProvidedInterface

    	// Operation to required interfaces
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
				InsCtlrClient.SetRequiredInterface("Port", oProvidedInterface);
				return;
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv5 > User5 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation SetRequiredInterface
	}// End of component Com_0130_0013

	//Component: ThrUser4 [ Thread ]
	/// <summary>
	///  There should be one instance of this class for each PCOMPONENT instance
	/// </summary>
	 public class Com_0134_0015 : TsmRTE.TsmPComponent {
	  	private Cla_0061_0062 InsCtlrClient;

		public Com_0134_0015(TsmRTE.TsmBase oParent, string sInstanceName){
			TsmName =  sInstanceName;
			TsmParent = oParent;
			// For each attribute or link end in TsmUser there exists an object in TsmUser function component derived by Cla_0061_0062
			InsCtlrClient = new Cla_0061_0062(this, "InsCtlrClient");
            InsCtlrClient.IsMock = true;
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsCtlrClient;
		} // End of ctor

		// Operation to provided interfaces
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
	    		return (InsCtlrClient.GetProvidedInterface("Port"));
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv4 > ThrUser4 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation GetProvidedInterface

    	// Operation to required interfaces
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
				InsCtlrClient.SetRequiredInterface("Port", oProvidedInterface);
				return;
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv4 > ThrUser4 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation SetRequiredInterface
	}// End of component Com_0134_0015

	//Component: ThrUser5 [ Thread ]
	/// <summary>
	///  There should be one instance of this class for each PCOMPONENT instance
	/// </summary>
	public class Com_0138_0017 : TsmRTE.TsmPComponent {
	  	private Cla_0061_0062 InsCtlrClient;

		public Com_0138_0017(TsmRTE.TsmBase oParent, string sInstanceName){
			TsmName =  sInstanceName;
			TsmParent = oParent;
			// For each attribute or link end in TsmUser there exists an object in TsmUser function component derived by Cla_0061_0062
			InsCtlrClient = new Cla_0061_0062(this, "InsCtlrClient");
            InsCtlrClient.IsMock = true;
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsCtlrClient;
		} // End of ctor

		// Operation to provided interfaces
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
	    		return (InsCtlrClient.GetProvidedInterface("Port"));
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv5 > ThrUser5 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation GetProvidedInterface

    	// Operation to required interfaces
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
			string temp_Error;
			switch(sPortName) {
			case "d_rp_User":
				InsCtlrClient.SetRequiredInterface("Port", oProvidedInterface);
				return;
			default:
				temp_Error = "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ThreadedExecEnv5 > ThrUser5 )";
                throw new TsmRTE.TsmException(temp_Error);
			}
		} // End of operation SetRequiredInterface
	}// End of component Com_0138_0017
    //Package: Architecture
	public class Pac_0001_0105 : TsmRTE.TsmPackage {
		public Pac_0001_0105(TsmRTE.TsmBase oParent){
			TsmName =  "Architecture";
			TsmParent = oParent;
		}// End of constructor
	} // End of Package Architecture
	/// <summary>
	/// Name contains a space and is set verbatim as TsmName.
	/// </summary>
	public class Pac_0105_0142 : TsmRTE.TsmPackage {
		public Pac_0105_0142(TsmRTE.TsmBase oParent){
			TsmName =  "Sequence Diagrams";
			TsmParent = oParent;
		}// End of constructor
	} // End of Package Sequence Diagrams
} // End of Foreign
