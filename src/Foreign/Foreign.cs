/*
 * Builds two state-machine driver classes and their components on the TsmRTE runtime, along with
 * name-only packages and components and the ICtlrServer port and trigger types. A port method
 * wraps its arguments in a trigger and passes it to a messager. The owning class's ExecuteTrigger
 * then runs its FSM, and the region dispatches by transition index to the state handlers. Both
 * FSMs have one region with three states: an initial pseudostate that moves to Idle; Idle, which
 * accepts a Begin trigger and moves to Beginning; and Beginning, which asks to return to Idle at
 * once. The TsmInitialise, TsmConnect and TsmPrepare overrides assign port ids and messagers, link
 * messagers to their targets, and send ENTER to the FSM.
 */
using System;
using System.Threading;
using TsmRTE;
namespace Foreign {
	/// <summary>
	/// Sets only its instance name and parent, adding no classes or ports, as do the next three
	/// components.
	/// </summary>
	public class Com_0030_0031 : TsmPComponent {
	public Com_0030_0031(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
	}
	}
	public class Com_0030_0032 : TsmPComponent {
	public Com_0030_0032(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
	}
	}
	public class Com_0030_0033 : TsmPComponent {
	public Com_0030_0033(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
	}
	}
	public class Com_0030_0034 : TsmPComponent {
	public Com_0030_0034(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
	}
	}
	/// <summary>
	/// Package nodes here only set a fixed name and their parent.
	/// </summary>
	public class Pac_0002_0030 : TsmPackage {
	public Pac_0002_0030(TsmBase oParent) {
		TsmName = "Terminators"; TsmParent = oParent;
	}
	}
	/// <summary>
	/// Initial pseudostate of the first FSM's region. Its one transition, index 45, leads to Idle,
	/// and Initial requests that transition as soon as the state is entered.
	/// </summary>
	public class Ini_0041_0042 : TsmPseudo {
	public Ini_0041_0042(TsmBase oParent) {
		TsmName = "InitialState"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 45, "( DriverClassFsm >> InitialState ) => ( DriverClassFsm >> Idle )" );
	}
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 45;
		mTransitions[0].bVisit = true;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	/// <summary>
	/// Returns true only for 45, the one transition leaving this pseudostate; any other index
	/// throws TsmException.
	/// </summary>
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 45:
			b = true;
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	/// <summary>
	/// Idle state: entered by 45 from the pseudostate or by 47 from Beginning, and left only by 46
	/// when a Begin trigger arrives on port 39.
	/// </summary>
	public class Lea_0041_0043 : TsmLeaf {
	public Lea_0041_0043(TsmBase oParent) {
		TsmName = "Idle"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 46, "( DriverClassFsm >> Idle ) => ( DriverClassFsm >> Beginning ) : pp_Driver->Begin" );
	}
	public void Tra_0041_0045(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	/// <summary>
	/// Sets OK rather than TRANSITION, so after entry Idle requests no further move and waits for a
	/// trigger.
	/// </summary>
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0041_0047(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	 /// <summary>
	 /// Ignores iPar, requests transition 46 and marks the handler as taken and the transition as
	 /// visited. The caller's result is filled in later by Function_1013 during the region's
	 /// Tra_0041_0046.
	 /// </summary>
	 public void pp_Driver___Begin(int iPar, TsmHandler oHandler) {
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 46;
		oHandler.bTaken = true;
		mTransitions[0].bVisit = true;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	/// <summary>
	/// Reports OK only for port 39 with command 3, the pair that ExecuteTrigger turns into a Begin;
	/// every other pair gives NOK. The region's GetProspect holds the same table.
	/// </summary>
	override public TsmProspect GetProspect(int PortId, int Command) {
		switch (PortId) {
		case 39:
			switch (Command) {
			case 3:
				return TsmProspect.OK;
			}
			break;
		}
		return TsmProspect.NOK;
	}
	/// <summary>
	/// The cast assumes that port 39 command 3 always carries a TsmTrigger_IDriverServer___Begin;
	/// any other trigger type under that pair raises InvalidCastException. An unmatched port or
	/// command sets NOK and leaves the state unchanged.
	/// </summary>
	override public void ExecuteTrigger(TsmHandler oHandler){
		switch (oHandler.Trigger.PortId) {
		case 39:
			switch (oHandler.Trigger.Command) {
			case 3: {
				TsmTrigger_IDriverServer___Begin oTrigger = (TsmTrigger_IDriverServer___Begin) oHandler.Trigger;
				pp_Driver___Begin(oTrigger.iPar, oHandler);
				break;
			}
			default:
				oHandler.Action = TsmHandlerAction.NOK;
				break;
			}
			break;
		default:
			oHandler.Action = TsmHandlerAction.NOK;
			break;
		}
	}
	/// <summary>
	/// Returns true for 46, the transition leaving Idle. For 45 and 47, which enter Idle, it runs
	/// AtEntry and then Initial. Any unknown index throws.
	/// </summary>
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 45:
			Tra_0041_0045(oHandler);
			break;
		case 47:
			Tra_0041_0047(oHandler);
			break;
		case 46:
			b = true; 
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	/// <summary>
	/// Beginning state, entered by 46 and left by 47. Its Initial requests 47 right after entry, so
	/// it waits for no trigger and has no GetProspect or ExecuteTrigger override.
	/// </summary>
	public class Lea_0041_0044 : TsmLeaf {
	public Lea_0041_0044(TsmBase oParent) {
		TsmName = "Beginning"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 47, "( DriverClassFsm >> Beginning ) => ( DriverClassFsm >> Idle )" );
	}
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 47;
		mTransitions[0].bVisit = true;
	}
	public void Tra_0041_0046(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	/// <summary>
	/// Returns true for 47, the transition out of Beginning, and runs entry for 46, the transition
	/// into it.
	/// </summary>
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 47:
			b = true; 
			break;
		case 46:
			Tra_0041_0046(oHandler);
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	/// <summary>
	/// Keeps the states in mStates in the order pseudostate, Idle, Beginning. For each transition
	/// it runs the transition's effect, then sets mCurrentState and calls the target's
	/// ExecuteHandler.
	/// </summary>
	public class Reg_0040_0041 : TsmRegion {
	private Ini_0041_0042 oIni_0041_0042;
	private Lea_0041_0043 oLea_0041_0043;
	private Lea_0041_0044 oLea_0041_0044;
	public Reg_0040_0041(TsmBase oParent) {
		TsmName = ""; TsmParent = oParent;
		oIni_0041_0042 = new Ini_0041_0042(this);
		oLea_0041_0043 = new Lea_0041_0043(this);
		oLea_0041_0044 = new Lea_0041_0044(this);
		mNrStates = 3;
		mStates = new TsmState[mNrStates];
		mStates[0] = oIni_0041_0042;
		mStates[1] = oLea_0041_0043;
		mStates[2] = oLea_0041_0044;
	}
	/// <summary>
	/// Clears mbFinal and sends an ENTER handler to the pseudostate, whose Initial then requests
	/// transition 45.
	/// </summary>
	override public void Initial(TsmHandler oHandler){
		mbFinal = false;
		oHandler.Action = TsmHandlerAction.ENTER;
		oIni_0041_0042.ExecuteHandler(oHandler);
	}
	/// <summary>
	/// Transition 45 has no effect and only makes Idle current and runs it.
	/// </summary>
	public void Tra_0041_0045(TsmHandler oHandler) {
		mCurrentState = oLea_0041_0043;
		mCurrentState.ExecuteHandler(oHandler);
	}
	/// <summary>
	/// Return from Beginning to Idle. Function_1001 calls pp_Driver.CbBegin(4.5) before Idle is
	/// entered, so the callback port must already be bound by SetRequiredInterface; otherwise the
	/// call throws NullReferenceException.
	/// </summary>
	public void Tra_0041_0047(TsmHandler oHandler) {
		((Cla_0036_0038) oHandler.Owner).Function_1001(oHandler);
		mCurrentState = oLea_0041_0043;
		mCurrentState.ExecuteHandler(oHandler);
	}
	/// <summary>
	/// Idle to Beginning on Begin. Function_1013 stores the result in the trigger's _RetVal before
	/// Beginning is entered. For example, a Begin with iPar 7 gets _RetVal 55, because
	/// Function_1012 ignores its argument.
	/// </summary>
	public void Tra_0041_0046(TsmHandler oHandler) {
		((Cla_0036_0038) oHandler.Owner).Function_1013(oHandler);
		mCurrentState = oLea_0041_0044;
		mCurrentState.ExecuteHandler(oHandler);
	}
		override public TsmProspect GetProspect(int PortId, int Command) {
		switch (PortId) {
		case 39:
			switch (Command) {
			case 3:
				return TsmProspect.OK;
			}
			break;
		}
		return TsmProspect.NOK;
	}
	/// <summary>
	/// Runs the matching transition but always returns false; only the state-level
	/// ExecuteTransition methods return true.
	/// </summary>
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 45:
			Tra_0041_0045(oHandler);
			break;
		case 47:
			Tra_0041_0047(oHandler);
			break;
		case 46:
			Tra_0041_0046(oHandler);
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	/// <summary>
	/// Wraps the single region and declares no transitions of its own.
	/// </summary>
	public class Fsm_0038_0040 : TsmFsm {
	private Reg_0040_0041 oReg_0040_0041;
	public Fsm_0038_0040(TsmBase oParent) {
		TsmName = "DriverClassFsm"; TsmParent = oParent;
		oReg_0040_0041 = new Reg_0040_0041(this);
		mRegions.Add(oReg_0040_0041);
		mNrTransitions = 0;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	}
	/// <summary>
	/// Owns the FSM and two ports. TsmPI__pp_Driver is the provided port, and its messager is
	/// mPSMessager. pp_Driver is the callback port bound by SetRequiredInterface.
	/// </summary>
	public class Cla_0036_0038 : TsmClass {
	private Fsm_0038_0040 oFsm_0038_0040;
	private TsmIPort_IDriverServer TsmPI__pp_Driver;
	private TsmIPort_ICbDriverServer pp_Driver;
	private TsmPSPort mPSMessager;
	public Cla_0036_0038(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
		oFsm_0038_0040 = new Fsm_0038_0040(this);
		TsmPI__pp_Driver = new TsmIPort_IDriverServer(this);
		mPSMessager = new TsmPSPort();
		oFsms = new TsmFsm[1]; oFsms[0] = oFsm_0038_0040;
	}
	/// <summary>
	/// Only "pp_Driver" is known; any other name throws TsmException with the requested name in the
	/// message.
	/// </summary>
	override public TsmInterfacePort GetProvidedInterface(string sPortName) {
		switch (sPortName) {
		case "pp_Driver":
			return TsmPI__pp_Driver;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > DriverComp > DriverClass )";
		throw new TsmException(sLog);
	}
	/// <summary>
	/// Binds the callback port and sets its Source to this class. A port that is not a
	/// TsmIPort_ICbDriverServer raises InvalidCastException.
	/// </summary>
	override public void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface) {
		switch (sPortName) {
		case "pp_Driver":
			pp_Driver = (TsmIPort_ICbDriverServer) oProvidedInterface;
			pp_Driver.Source = this;			return;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > DriverComp > DriverClass )";
		throw new TsmException(sLog);
	}
	/// <summary>
	/// Stores the trigger's snapshot in SnapCall and runs the FSM with a new handler owned by this
	/// class. It then clears SnapCall and SnapState, so they hold values only while a call is in
	/// progress.
	/// </summary>
	override public void ExecuteTrigger( TsmTrigger oTrigger ) {
		SnapCall = oTrigger.Snap();
		TsmHandler oHandler = new TsmHandler(this, oTrigger);
		oFsm_0038_0040.ExecuteTriggerFsm(oHandler);
		SnapCall = ""; SnapState = null;
	}
	public void Function_1001(TsmHandler oHandler) {
	pp_Driver.CbBegin( 4.5);
	}
	public long Function_1012(int iPar) {
		return 55L;
	}
	/// <summary>
	/// Reads iPar from the Begin trigger and stores Function_1012's result, always 55, in the
	/// trigger's _RetVal. This assumes the handler's trigger is a Begin trigger, or the cast
	/// throws.
	/// </summary>
	public void Function_1013(TsmHandler oHandler) {
	TsmTrigger_IDriverServer___Begin TsmTrigger = (TsmTrigger_IDriverServer___Begin) oHandler.Trigger;
	int iPar = TsmTrigger.iPar;
	TsmTrigger._RetVal = ((Cla_0036_0038) oHandler.Owner).Function_1012(iPar);
	}
	/// <summary>
	/// Gives the provided port id 39, the id the Idle state and the region match in GetProspect,
	/// and routes the port through mPSMessager.
	/// </summary>
	override public void TsmInitialise(object oObject) {
		TsmPI__pp_Driver.PortId = 39; TsmPI__pp_Driver.Messager = mPSMessager;
	}
	/// <summary>
	/// Sets this class as mPSMessager's Target; Com_0035_0048 reads a Target set this way in its
	/// own TsmConnect.
	/// </summary>
	override public void TsmConnect(object oObject) {
		mPSMessager.Target = this; 
	}
	/// <summary>
	/// Sends ENTER to the FSM with a handler built without a trigger.
	/// </summary>
	override public void TsmPrepare(object oObject){
		TsmHandler oHandler = new TsmHandler(this);
		oHandler.Action = TsmHandlerAction.ENTER;
		oFsm_0038_0040.ExecuteHandler(oHandler);
	}
	}
	/// <summary>
	/// Component with one class, MyDriverClass. Its d_pp_Driver port maps to the class's pp_Driver
	/// for both the provided and the required side.
	/// </summary>
	public class Com_0035_0036 : TsmPComponent {
		private Cla_0036_0038 MyDriverClass;
	public Com_0035_0036(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
		MyDriverClass = new Cla_0036_0038(this, "MyDriverClass");
		mNrClasses = 1;
		mClasses = new TsmClass[mNrClasses];
		mClasses[0] = MyDriverClass;
	}
	/// <summary>
	/// Returns the class's own port object, so callers reach its mPSMessager with no messager of
	/// this component in between.
	/// </summary>
	override public TsmInterfacePort GetProvidedInterface(string sPortName) {
		switch (sPortName) {
		case "d_pp_Driver":
			return MyDriverClass.GetProvidedInterface("pp_Driver");
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > DriverComp )";
		throw new TsmException(sLog);
	}
	override public void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface) {
		switch (sPortName) {
		case "d_pp_Driver":
			MyDriverClass.SetRequiredInterface("pp_Driver", oProvidedInterface);
			return;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > DriverComp )";
		throw new TsmException(sLog);
	}
	}
	/// <summary>
	/// Second FSM, used by Cla_0048_0050. It repeats the first with transition indexes 57, 58 and
	/// 59 and port 51 in place of 45, 46, 47 and 39.
	/// </summary>
	public class Ini_0053_0054 : TsmPseudo {
	public Ini_0053_0054(TsmBase oParent) {
		TsmName = "InitialState"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 57, "( DriverClassFsm >> InitialState ) => ( DriverClassFsm >> Idle )" );
	}
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 57;
		mTransitions[0].bVisit = true;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 57:
			b = true;
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	public class Lea_0053_0055 : TsmLeaf {
	public Lea_0053_0055(TsmBase oParent) {
		TsmName = "Idle"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 58, "( DriverClassFsm >> Idle ) => ( DriverClassFsm >> Beginning ) : pp_Driver->Begin" );
	}
	public void Tra_0053_0057(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0053_0059(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	 /// <summary>
	 /// Ignores iPar and requests transition 58; the region's Tra_0053_0058 fills in the result.
	 /// </summary>
	 public void pp_Driver___Begin(int iPar, TsmHandler oHandler) {
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 58;
		oHandler.bTaken = true;
		mTransitions[0].bVisit = true;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	override public TsmProspect GetProspect(int PortId, int Command) {
		switch (PortId) {
		case 51:
			switch (Command) {
			case 3:
				return TsmProspect.OK;
			}
			break;
		}
		return TsmProspect.NOK;
	}
	/// <summary>
	/// Same dispatch as the first Idle state, but keyed on port 51.
	/// </summary>
	override public void ExecuteTrigger(TsmHandler oHandler){
		switch (oHandler.Trigger.PortId) {
		case 51:
			switch (oHandler.Trigger.Command) {
			case 3: {
				TsmTrigger_IDriverServer___Begin oTrigger = (TsmTrigger_IDriverServer___Begin) oHandler.Trigger;
				pp_Driver___Begin(oTrigger.iPar, oHandler);
				break;
			}
			default:
				oHandler.Action = TsmHandlerAction.NOK;
				break;
			}
			break;
		default:
			oHandler.Action = TsmHandlerAction.NOK;
			break;
		}
	}
	/// <summary>
	/// Returns true for 58, the exit from Idle, and runs entry for 57 and 59.
	/// </summary>
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 57:
			Tra_0053_0057(oHandler);
			break;
		case 59:
			Tra_0053_0059(oHandler);
			break;
		case 58:
			b = true; 
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	public class Lea_0053_0056 : TsmLeaf {
	public Lea_0053_0056(TsmBase oParent) {
		TsmName = "Beginning"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 59, "( DriverClassFsm >> Beginning ) => ( DriverClassFsm >> Idle )" );
	}
	/// <summary>
	/// Requests 59 back to Idle right after entry, as the first Beginning does with 47.
	/// </summary>
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 59;
		mTransitions[0].bVisit = true;
	}
	public void Tra_0053_0058(TsmHandler oHandler) {
		AtEntry(oHandler);
		Initial(oHandler);
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 59:
			b = true; 
			break;
		case 58:
			Tra_0053_0058(oHandler);
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	/// <summary>
	/// Same steps as Reg_0040_0041, but the effects cast the handler's owner to Cla_0048_0050,
	/// which throws InvalidCastException if the owner is another class.
	/// </summary>
	public class Reg_0052_0053 : TsmRegion {
	private Ini_0053_0054 oIni_0053_0054;
	private Lea_0053_0055 oLea_0053_0055;
	private Lea_0053_0056 oLea_0053_0056;
	public Reg_0052_0053(TsmBase oParent) {
		TsmName = ""; TsmParent = oParent;
		oIni_0053_0054 = new Ini_0053_0054(this);
		oLea_0053_0055 = new Lea_0053_0055(this);
		oLea_0053_0056 = new Lea_0053_0056(this);
		mNrStates = 3;
		mStates = new TsmState[mNrStates];
		mStates[0] = oIni_0053_0054;
		mStates[1] = oLea_0053_0055;
		mStates[2] = oLea_0053_0056;
	}
	override public void Initial(TsmHandler oHandler){
		mbFinal = false;
		oHandler.Action = TsmHandlerAction.ENTER;
		oIni_0053_0054.ExecuteHandler(oHandler);
	}
	public void Tra_0053_0057(TsmHandler oHandler) {
		mCurrentState = oLea_0053_0055;
		mCurrentState.ExecuteHandler(oHandler);
	}
	/// <summary>
	/// Return from Beginning to Idle: the CbBegin(4.5) callback goes out before Idle is entered.
	/// </summary>
	public void Tra_0053_0059(TsmHandler oHandler) {
		((Cla_0048_0050) oHandler.Owner).Function_1002(oHandler);
		mCurrentState = oLea_0053_0055;
		mCurrentState.ExecuteHandler(oHandler);
	}
	public void Tra_0053_0058(TsmHandler oHandler) {
		((Cla_0048_0050) oHandler.Owner).Function_1015(oHandler);
		mCurrentState = oLea_0053_0056;
		mCurrentState.ExecuteHandler(oHandler);
	}
		override public TsmProspect GetProspect(int PortId, int Command) {
		switch (PortId) {
		case 51:
			switch (Command) {
			case 3:
				return TsmProspect.OK;
			}
			break;
		}
		return TsmProspect.NOK;
	}
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 57:
			Tra_0053_0057(oHandler);
			break;
		case 59:
			Tra_0053_0059(oHandler);
			break;
		case 58:
			Tra_0053_0058(oHandler);
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
	public class Fsm_0050_0052 : TsmFsm {
	private Reg_0052_0053 oReg_0052_0053;
	public Fsm_0050_0052(TsmBase oParent) {
		TsmName = "DriverClassFsm"; TsmParent = oParent;
		oReg_0052_0053 = new Reg_0052_0053(this);
		mRegions.Add(oReg_0052_0053);
		mNrTransitions = 0;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	}
	/// <summary>
	/// Same as Cla_0036_0038 except that the port id is 51 and Function_1015 also calls Ready on
	/// the trigger.
	/// </summary>
	public class Cla_0048_0050 : TsmClass {
	private Fsm_0050_0052 oFsm_0050_0052;
	private TsmIPort_IDriverServer TsmPI__pp_Driver;
	private TsmIPort_ICbDriverServer pp_Driver;
	private TsmPSPort mPSMessager;
	public Cla_0048_0050(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
		oFsm_0050_0052 = new Fsm_0050_0052(this);
		TsmPI__pp_Driver = new TsmIPort_IDriverServer(this);
		mPSMessager = new TsmPSPort();
		oFsms = new TsmFsm[1]; oFsms[0] = oFsm_0050_0052;
	}
	override public TsmInterfacePort GetProvidedInterface(string sPortName) {
		switch (sPortName) {
		case "pp_Driver":
			return TsmPI__pp_Driver;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > ThrDriverComp > DriverClass )";
		throw new TsmException(sLog);
	}
	override public void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface) {
		switch (sPortName) {
		case "pp_Driver":
			pp_Driver = (TsmIPort_ICbDriverServer) oProvidedInterface;
			pp_Driver.Source = this;			return;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > ThrDriverComp > DriverClass )";
		throw new TsmException(sLog);
	}
	/// <summary>
	/// Same snapshot, run and clear sequence as Cla_0036_0038.ExecuteTrigger.
	/// </summary>
	override public void ExecuteTrigger( TsmTrigger oTrigger ) {
		SnapCall = oTrigger.Snap();
		TsmHandler oHandler = new TsmHandler(this, oTrigger);
		oFsm_0050_0052.ExecuteTriggerFsm(oHandler);
		SnapCall = ""; SnapState = null;
	}
	public void Function_1002(TsmHandler oHandler) {
	pp_Driver.CbBegin( 4.5);
	}
	public long Function_1014(int iPar) {
		return 55L;
	}
	/// <summary>
	/// _RetVal, always 55 from Function_1014, is written before Ready is called, so the result is
	/// in place when Ready runs.
	/// </summary>
	public void Function_1015(TsmHandler oHandler) {
	TsmTrigger_IDriverServer___Begin TsmTrigger = (TsmTrigger_IDriverServer___Begin) oHandler.Trigger;
	int iPar = TsmTrigger.iPar;
	TsmTrigger._RetVal = ((Cla_0048_0050) oHandler.Owner).Function_1014(iPar);
	oHandler.Trigger.Ready();
	}
	override public void TsmInitialise(object oObject) {
		TsmPI__pp_Driver.PortId = 51; TsmPI__pp_Driver.Messager = mPSMessager;
	}
	override public void TsmConnect( object oObject ) {
		mPSMessager.Target = this;
	}
	override public void TsmPrepare(object oObject){
		TsmHandler oHandler = new TsmHandler(this);
		oHandler.Action = TsmHandlerAction.ENTER;
		oFsm_0050_0052.ExecuteHandler(oHandler);
	}
	}
	/// <summary>
	/// Unlike Com_0035_0036, it exposes its own provided port, backed by a TsmASPort. That port
	/// reaches the class only after TsmConnect copies the class port's id and messager target.
	/// </summary>
	public class Com_0035_0048 : TsmAComponent {
		private Cla_0048_0050 MyDriverClass;
	private TsmIPort_IDriverServer TsmPI__d_pp_Driver;
	private TsmASPort TsmMr__d_pp_Driver;
	public Com_0035_0048(TsmBase oParent, String sInstanceName) {
		TsmName = sInstanceName; TsmParent = oParent;
		MyDriverClass = new Cla_0048_0050(this, "MyDriverClass");
		mNrClasses = 1;
		mClasses = new TsmClass[mNrClasses];
		mClasses[0] = MyDriverClass;
		TsmPI__d_pp_Driver = new TsmIPort_IDriverServer(this);
		TsmMr__d_pp_Driver = new TsmASPort();
	}
	/// <summary>
	/// Returns the component's own port, not the class's, so calls go through TsmMr__d_pp_Driver.
	/// </summary>
	override public TsmInterfacePort GetProvidedInterface(string sPortName) {
		switch (sPortName) {
		case "d_pp_Driver":
			return TsmPI__d_pp_Driver;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > ThrDriverComp )";
		throw new TsmException(sLog);
	}
	/// <summary>
	/// Forwards the callback binding straight to the class; this component keeps no copy.
	/// </summary>
	override public void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface) {
		switch (sPortName) {
		case "d_pp_Driver":
			MyDriverClass.SetRequiredInterface("pp_Driver", oProvidedInterface);
			return;
		}
		string sLog = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Driver > ThrDriverComp )";
		throw new TsmException(sLog);
	}
	/// <summary>
	/// Runs the base initialisation first, then gives the messager this component's Thread and
	/// installs it as the provided port's messager.
	/// </summary>
	override public void TsmInitialise(object oObject) {
		base.TsmInitialise(oObject);
		TsmMr__d_pp_Driver.Thread = Thread;
		TsmPI__d_pp_Driver.Messager = TsmMr__d_pp_Driver;
	}
	/// <summary>
	/// Copies the class port's id (51) and its messager's Target. This relies on the class's
	/// TsmInitialise having assigned that port's Messager and on its TsmConnect having set that
	/// messager's Target.
	/// </summary>
	override public void TsmConnect(object oObject) {
		TsmInterfacePort oProvidedInterface = MyDriverClass.GetProvidedInterface("pp_Driver");
		TsmPI__d_pp_Driver.PortId = oProvidedInterface.PortId;
		TsmMr__d_pp_Driver.Target = oProvidedInterface.Messager.Target;
	}
	}
	public class Pac_0002_0035 : TsmPackage {
	public Pac_0002_0035(TsmBase oParent) {
		TsmName = "Driver"; TsmParent = oParent;
	}
	}
	public class Pac_0001_0002 : TsmPackage {
	public Pac_0001_0002(TsmBase oParent) {
		TsmName = "Repository"; TsmParent = oParent;
	}
	}
	/// <summary>
	/// Carries Start's bStart argument, plus _RetVal for the result. _RetVal stays 0 unless a
	/// handler sets it.
	/// </summary>
	public class TsmTrigger_ICtlrServer___Start : TsmTrigger {
		public int _RetVal;
		public bool bStart;
		public TsmTrigger_ICtlrServer___Start(bool bStart) : base(1) {
			this.bStart = bStart;
		}
	}
	public class TsmIPort_ICtlrServer : TsmInterfacePort, ICtlrServer {
		public TsmIPort_ICtlrServer(TsmBase oParent) {
			TsmName = "ICtlrServer"; TsmParent = oParent;
		}
		/// <summary>
		/// Builds a trigger and records the call, then tags the trigger with this port's PortId. It
		/// marks IsForeign when no Source class is set and passes the trigger to Messager.Handle.
		/// It returns _RetVal as it stands once Handle returns, so the caller gets 0 if nothing has
		/// set it.
		/// </summary>
		public virtual int Start(bool bStart) {
			TsmTrigger_ICtlrServer___Start TsmTrigger = new TsmTrigger_ICtlrServer___Start(bStart);
			TsmRecorder.AddCall("Start", Source, Messager);
			TsmTrigger.PortId = PortId;
			TsmTrigger.IsForeign = Source == null;
			Messager.Handle(TsmTrigger);
			return TsmTrigger._RetVal;
		}
	}
	/// <summary>
	/// Carries the single float argument fCbStart.
	/// </summary>
	public class TsmTrigger_ICbCtlrServer___CbStarted : TsmTrigger {
		public float fCbStart;
		public TsmTrigger_ICbCtlrServer___CbStarted(float fCbStart) : base(4) {
			this.fCbStart = fCbStart;
		}
	}
	/// <summary>
	/// Initial pseudostate for a CtlrClientPsm machine. Initial requests transition 69 to Idle, and
	/// ExecuteTransition accepts only 69, throwing for any other index.
	/// </summary>
	public class Ini_0065_0066 : TsmPseudo {
	public Ini_0065_0066(TsmBase oParent) {
		TsmName = "InitialState"; TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition( 69, "( CtlrClientPsm >> InitialState ) => ( CtlrClientPsm >> Idle )" );
	}
	override public void Initial(TsmHandler oHandler){
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 69;
		mTransitions[0].bVisit = true;
	}
	override public void AtEntry(TsmHandler oHandler){
		bVisit = true;
	}
	override public bool ExecuteTransition(TsmHandler oHandler){
		bool b = false;
		switch (oHandler.Index) {
		case 69:
			b = true;
			break;
		default:
			throw new TsmException("Unknown Index " + oHandler.Index);
		}
		return b;
	}
	}
}
