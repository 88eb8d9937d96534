/*
 * Runs two protocol state machines on the TsmRTE runtime: a client machine named DriverClientPsm
 * and a server machine named DriverServerPsm, each with one region of three states. A trigger
 * reaches a state's ExecuteTrigger, which sets the handler's Action and transition Index. The
 * state and its region then dispatch that Index in ExecuteTransition: the region runs the
 * transition's effect on the owning class and switches mCurrentState. A class's Port fields are
 * filled by SetRequiredInterface, and its Tsm lifecycle methods set port ids, wire messagers and
 * enter the machine. The package and component classes give each instance a name and a parent, and
 * map component port names onto an instance's "Port".
 */
namespace Foreign {

  /// <summary>
  /// Client state "Beginning": it waits for the CbBegin callback after Begin has been sent, then
  /// leaves over transition 92.
  /// </summary>
  public class Lea_0086_0089 : TsmRTE.TsmLeaf {

  public Lea_0086_0089(TsmRTE.TsmBase oParent) {
    TsmName="Beginning";
    TsmParent=oParent;
    mNrTransitions=1;
    mTransitions=new TsmRTE.TsmTransition[mNrTransitions];
    // Index 92 must agree with Port___CbBegin and with the case 92 arms in this leaf and in
    // Reg_0085_0086; a mismatch makes ExecuteTransition throw "Unknown Index".
    mTransitions[0]=new TsmRTE.TsmTransition(92,
      "( DriverClientPsm >> Beginning ) => ( DriverClientPsm >> Idle ) : CbBegin");
  }
  /// <summary>
  /// Beginning has no substates, so entering it only reports OK, and the handler stops here.
  /// </summary>
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.OK;
  }

  /// <summary>
  /// Arrival over transition 91: the region calls this after switching mCurrentState, so the visit
  /// flag is set first and then the handler is marked OK.
  /// </summary>
  public void Tra_0086_0091(TsmRTE.TsmHandler oHandler) {
      AtEntry(oHandler);
      Initial(oHandler);
  }

  /// <summary>
  /// The callback argument dPar is not used; only the handler is set up so that index 92 is taken
  /// and recorded as visited.
  /// </summary>
  public void Port___CbBegin(double dPar, TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
    oHandler.Index = 92;
    oHandler.bTaken = true;
    mTransitions[0].bVisit = true;
  }
  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
  }

  /// <summary>
  /// Accepts only port 84 with command 2, which is CbBegin on the client's provided port; for
  /// example, (84, 3) leaves the inner switch, hits break and returns NOK.
  /// </summary>
  public override TsmRTE.TsmProspect GetProspect(int PortId, int Command) {
  switch(PortId){
    case 84:{
        switch(Command){
          case 2:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
  }
  return TsmRTE.TsmProspect.NOK;
}

/// <summary>
/// Casts the trigger to the CbBegin trigger type only after port and command match, so the cast
/// cannot meet another trigger kind; every other pair sets NOK and leaves Index unchanged.
/// </summary>
public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler) {
  switch(oHandler.Trigger.PortId){
    case 84:{
        switch(oHandler.Trigger.Command){
        case 2:{
      TsmTrigger_ICbDriverServer___CbBegin oTrigger=(TsmTrigger_ICbDriverServer___CbBegin)oHandler.Trigger;
      Port___CbBegin(oTrigger.dPar,oHandler);
    }
          break;
        default:
      oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
          break;
      }
      }
      break;
  default:
      oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
      break;
  }
}

  /// <summary>
  /// Index 91 arrives here and runs the entry steps. Index 92 leaves this state, and returning true
  /// reports it as the source. Any other index throws.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 91:
      Tra_0086_0091(oHandler);
      break;
    case 92:
      bRv=true;
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Region of the client machine. The mStates order (initial, 0088, Beginning) fixes the array
  /// positions that the base region sees, and the three typed fields let the Tra_ methods name
  /// their targets directly.
  /// </summary>
  public class Reg_0085_0086 : TsmRTE.TsmRegion {

    private Ini_0086_0087 oIni_0086_0087;
    private Lea_0086_0088 oLea_0086_0088;
    private Lea_0086_0089 oLea_0086_0089;
  public Reg_0085_0086(TsmRTE.TsmBase oParent) {
    TsmName="";
    TsmParent=oParent;
    oIni_0086_0087=new Ini_0086_0087(this);
    oLea_0086_0088=new Lea_0086_0088(this);
    oLea_0086_0089=new Lea_0086_0089(this);
    mNrStates=3;
    mStates=new TsmRTE.TsmState[mNrStates];
    mStates[0]=oIni_0086_0087;
    mStates[1]=oLea_0086_0088;
    mStates[2]=oLea_0086_0089;
  }
  /// <summary>
  /// Each (re)start clears mbFinal and sends an ENTER handler into the initial pseudo-state, which
  /// then picks the first transition.
  /// </summary>
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    mbFinal = false;
    oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
    oIni_0086_0087.ExecuteHandler(oHandler);
  }
  
  /// <summary>
  /// Transition 90 has no effect; it only makes oLea_0086_0088 current and hands it the same
  /// handler.
  /// </summary>
  public void Tra_0086_0090(TsmRTE.TsmHandler oHandler) {
      mCurrentState = oLea_0086_0088;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
    /// <summary>
    /// Transition 91 first calls Function_1005 on the owner, which sends Begin(101) through the
    /// required port, and only then enters Beginning. The owner cast assumes this region sits
    /// inside a Cla_0082_0083.
    /// </summary>
    public void Tra_0086_0091(TsmRTE.TsmHandler oHandler) {
      ((Cla_0082_0083)(oHandler.Owner)).Function_1005(oHandler);
      mCurrentState = oLea_0086_0089;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
    /// <summary>
    /// Transition 92 (CbBegin received) returns to oLea_0086_0088 with no effect.
    /// </summary>
    public void Tra_0086_0092(TsmRTE.TsmHandler oHandler) {
      mCurrentState = oLea_0086_0088;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
  /// <summary>
  /// The union of what the states accept: native command 91 and CbBegin on port 84 command 2. Every
  /// other pair yields NOK.
  /// </summary>
  public override TsmRTE.TsmProspect GetProspect(int PortId, int Command) {
  switch(PortId){
    case TsmRTE.TsmClass.NativePortId:{
        switch(Command){
          case 91:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
    case 84:{
        switch(Command){
          case 2:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
  }
  return TsmRTE.TsmProspect.NOK;
}

  /// <summary>
  /// Runs the matching Tra_ method and returns false for each known index; an unknown index throws
  /// TsmException.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 90:
      Tra_0086_0090(oHandler);
      break;
    case 91:
      Tra_0086_0091(oHandler);
      break;
    case 92:
      Tra_0086_0092(oHandler);
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Top of the client machine: it holds the single region and has no transitions of its own, so
  /// mNrTransitions is 0.
  /// </summary>
  public class Fsm_0083_0085 : TsmRTE.TsmFsm {

    private Reg_0085_0086 oReg_0085_0086;

  public Fsm_0083_0085(TsmRTE.TsmBase oParent) {
    TsmName="DriverClientPsm";
    TsmParent=oParent;
    oReg_0085_0086 = new Reg_0085_0086(this);
    mRegions.Add(oReg_0085_0086);
    mNrTransitions=0;
  }

  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
  }

}

  /// <summary>
  /// Client protocol instance. It owns the client machine, provides the callback port (TsmPI__Port,
  /// type ICbDriverServer) and requires the server port (Port, type IDriverServer).
  /// </summary>
  public class Cla_0082_0083 : TsmRTE.TsmProtocolClass {
    // State Machine Instances
    private Fsm_0083_0085 oFsm_0083_0085;

    private TsmIPort_IDriverServer Port;
    private TsmIPort_ICbDriverServer TsmPI__Port;

    /// <summary>
    /// Created in the constructor, then given a port id by TsmInitialise and a target and queue by
    /// TsmConnect.
    /// </summary>
    private TsmRTE.TsmPCPort mPCMessager = null;
    // Attribute fields
    private double dCbPar;
    // Operation fields
    private long lRv = 0;
    /// <summary>
    /// Argument sent with every Begin call from Function_1005; lRv above keeps that call's long
    /// result.
    /// </summary>
    private int iBeginPar = 101;
  public Cla_0082_0083(TsmRTE.TsmBase oParent, string sInstanceName) {
    TsmName = sInstanceName;
    TsmParent = oParent;
    oFsm_0083_0085 = new Fsm_0083_0085(this);
    TsmPI__Port=new TsmIPort_ICbDriverServer(this);
    mPCMessager = new TsmRTE.TsmPCPort();
    oFsms=new TsmRTE.TsmFsm[1];
    oFsms[0] = oFsm_0083_0085;
  }
  /// <summary>
  /// Only "Port" is known; any other name throws with the model path in the message.
  /// </summary>
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "Port":
                return TsmPI__Port;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Protocols > Driver > DriverClient )";
        throw new TsmRTE.TsmException(sMsg);
            }
  /// <summary>
  /// The cast throws InvalidCastException if the given port is not an IDriverServer. Setting Source
  /// to this instance lets that port know its caller.
  /// </summary>
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "Port":
                Port=(TsmIPort_IDriverServer)oProvidedInterface;
                Port.Source=this;
                return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Protocols > Driver > DriverClient )";
        throw new TsmRTE.TsmException(sMsg);
            }

/// <summary>
/// Keeps the trigger's snapshot in SnapCall while the machine runs, then clears SnapCall and
/// SnapState afterwards, so they hold values only during one trigger.
/// </summary>
public override void ExecuteTrigger(TsmRTE.TsmTrigger oTrigger) {
  SnapCall = oTrigger.Snap();
  TsmRTE.TsmHandler oHandler= new TsmRTE.TsmHandler(this,oTrigger);
  oFsm_0083_0085.ExecuteTriggerFsm(oHandler);
  SnapCall = "" ;
  SnapState = null;
}
    /// <summary>
    /// Effect of transition 91. Port is set only by SetRequiredInterface("Port", ...), so that call
    /// must come before this transition or the access to Port throws NullReferenceException.
    /// </summary>
    public void Function_1005(TsmRTE.TsmHandler oHandler) {
            lRv=Port.Begin(iBeginPar);
    }
    
  /// <summary>
  /// Port id 84 given here is the id the Beginning state checks in GetProspect and ExecuteTrigger.
  /// </summary>
  public override void TsmInitialise(object oObject) {
    TsmPI__Port.PortId = 84;
    TsmPI__Port.Messager = mPCMessager;
  }

  /// <summary>
  /// oObject must be a TsmIntQueue; any other type throws InvalidCastException at the cast.
  /// </summary>
  public override void TsmConnect(object oObject) {
    mPCMessager.Target = this;
    mPCMessager.IntQueue = (TsmRTE.TsmIntQueue)oObject;
  }

  /// <summary>
  /// A handler built without a trigger and set to ENTER starts the machine, which passes through
  /// the region's Initial.
  /// </summary>
  public override void TsmPrepare(object oObject) {
    TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this);
    oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
    oFsm_0083_0085.ExecuteHandler(oHandler);
  }

}

  /// <summary>
  /// Server initial pseudo-state: it never waits and always leaves over transition 100 to Idle.
  /// </summary>
  public class Ini_0096_0097 : TsmRTE.TsmPseudo {

  public Ini_0096_0097(TsmRTE.TsmBase oParent) {
    TsmName="InitialState";
    TsmParent=oParent;
    mNrTransitions=1;
    mTransitions=new TsmRTE.TsmTransition[mNrTransitions];
    mTransitions[0]=new TsmRTE.TsmTransition(100,
      "( DriverServerPsm >> InitialState ) => ( DriverServerPsm >> Idle )");
  }
  /// <summary>
  /// Instead of OK this reports TRANSITION with index 100, so entering the region leads straight on
  /// to Idle.
  /// </summary>
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
    oHandler.Index = 100;
    mTransitions[0].bVisit = true;
  }

  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
  }

  /// <summary>
  /// Only index 100, which leaves this pseudo-state, is known; it returns true as the source, and
  /// anything else throws.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 100:
      bRv=true;
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Server state "Idle": it accepts Begin on port 94 and leaves over transition 101.
  /// </summary>
  public class Lea_0096_0098 : TsmRTE.TsmLeaf {

  public Lea_0096_0098(TsmRTE.TsmBase oParent) {
    TsmName="Idle";
    TsmParent=oParent;
    mNrTransitions=1;
    mTransitions=new TsmRTE.TsmTransition[mNrTransitions];
    mTransitions[0]=new TsmRTE.TsmTransition(101,
      "( DriverServerPsm >> Idle ) => ( DriverServerPsm >> Beginning ) : Begin");
  }
  /// <summary>
  /// Tra_0096_0100, Tra_0096_0102 and Tra_0096_0103 are the three ways into Idle (from the initial
  /// state and from both Beginning exits); each one sets the visit flag and then reports OK.
  /// </summary>
  public void Tra_0096_0100(TsmRTE.TsmHandler oHandler) {
      AtEntry(oHandler);
      Initial(oHandler);
  }
  
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.OK;
  }

  public void Tra_0096_0102(TsmRTE.TsmHandler oHandler) {
      AtEntry(oHandler);
      Initial(oHandler);
  }

  public void Tra_0096_0103(TsmRTE.TsmHandler oHandler) {
      AtEntry(oHandler);
      Initial(oHandler);
  }
  /// <summary>
  /// iPar is not read here; Function_1019 reads it later from the trigger itself.
  /// </summary>
  public void Port___Begin(int iPar, TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
    oHandler.Index = 101;
    oHandler.bTaken = true;
    mTransitions[0].bVisit = true;
  }
  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
  }

  /// <summary>
  /// Accepts only port 94 command 3, which is Begin on the server's provided port.
  /// </summary>
  public override TsmRTE.TsmProspect GetProspect(int PortId, int Command) {
  switch(PortId){
    case 94:{
        switch(Command){
          case 3:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
  }
  return TsmRTE.TsmProspect.NOK;
}

/// <summary>
/// The cast to the Begin trigger type happens only after port 94 and command 3 match; all other
/// triggers set NOK.
/// </summary>
public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler) {
  switch(oHandler.Trigger.PortId){
    case 94:{
        switch(oHandler.Trigger.Command){
        case 3:{
      TsmTrigger_IDriverServer___Begin oTrigger=(TsmTrigger_IDriverServer___Begin)oHandler.Trigger;
      Port___Begin(oTrigger.iPar,oHandler);
    }
          break;
        default:
      oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
          break;
      }
      }
      break;
  default:
      oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
      break;
  }
}

  /// <summary>
  /// Indices 100, 102 and 103 enter Idle. Index 101 leaves it and returns true.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 100:
      Tra_0096_0100(oHandler);
      break;
    case 102:
      Tra_0096_0102(oHandler);
      break;
    case 103:
      Tra_0096_0103(oHandler);
      break;
    case 101:
      bRv=true;
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Server state "Beginning": it waits for one of two native commands, each of which sends CbBegin
  /// back and returns to Idle.
  /// </summary>
  public class Lea_0096_0099 : TsmRTE.TsmLeaf {

  public Lea_0096_0099(TsmRTE.TsmBase oParent) {
    TsmName="Beginning";
    TsmParent=oParent;
    mNrTransitions=2;
    mTransitions=new TsmRTE.TsmTransition[mNrTransitions];
    mTransitions[0]=new TsmRTE.TsmTransition(102,
      "( DriverServerPsm >> Beginning ) => ( DriverServerPsm >> Idle )");
    mTransitions[1]=new TsmRTE.TsmTransition(103,
      "( DriverServerPsm >> Beginning ) => ( DriverServerPsm >> Idle )");
  }
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    oHandler.Action = TsmRTE.TsmHandlerAction.OK;
  }

  public void Tra_0096_0101(TsmRTE.TsmHandler oHandler) {
      AtEntry(oHandler);
      Initial(oHandler);
  }
  /// <summary>
  /// Native command ids that this state registers with the supervisor while it is active; they
  /// equal the transition indices 102 and 103.
  /// </summary>
  int[] aNatives = new int[] {102,103};

  /// <summary>
  /// On entry, 102 and 103 are registered as available natives for the owning instance.
  /// </summary>
  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
    TsmRTE.TsmSupervisor.NativeEntry(oHandler.Owner,aNatives);
  }
  /// <summary>
  /// On leaving over 102 or 103 they are deregistered, so the natives are offered only while
  /// Beginning is current.
  /// </summary>
  public override void AtExit(TsmRTE.TsmHandler oHandler) {
    TsmRTE.TsmSupervisor.NativeExit(oHandler.Owner,aNatives);
  }
  /// <summary>
  /// Accepts only the native port, with command 102 or 103.
  /// </summary>
  public override TsmRTE.TsmProspect GetProspect(int PortId, int Command) {
  switch(PortId){
    case TsmRTE.TsmClass.NativePortId:{
        switch(Command){
        case 102:
        case 103:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
  }
  return TsmRTE.TsmProspect.NOK;
}

/// <summary>
/// Each native command logs a line through TsmRecorder.AddNative and then takes its matching
/// transition: 102 uses mTransitions[0] and 103 uses mTransitions[1]. Any other native command or
/// port gives NOK.
/// </summary>
public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler) {
  switch(oHandler.Trigger.PortId){
    case TsmRTE.TsmClass.NativePortId:{
        switch(oHandler.Trigger.Command){
          case 102:{
              TsmRTE.TsmRecorder.AddNative(
                  "( DriverServerPsm >> Beginning ) => ( DriverServerPsm >> Idle ) # CbBegin( dPar );");
              oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
              oHandler.Index = 102;
              oHandler.bTaken = true;
              mTransitions[0].bVisit = true;
            } break;
          case 103:{
              TsmRTE.TsmRecorder.AddNative(
                  "( DriverServerPsm >> Beginning ) => ( DriverServerPsm >> Idle ) # CbBegin( 3.14 );");
              oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
              oHandler.Index = 103;
              oHandler.bTaken = true;
              mTransitions[1].bVisit = true;
            } break;
          default:
              oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
              break;
        }

      }
      break;
  default:
      oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
      break;
  }
}

  /// <summary>
  /// For 102 and 103 this runs AtExit before returning true as the source, which removes the
  /// natives. Index 101 enters this state through Tra_0096_0101.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 102:
      AtExit(oHandler);
      bRv=true;
      break;
    case 103:
      AtExit(oHandler);
      bRv=true;
      break;
    case 101:
      Tra_0096_0101(oHandler);
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Region of the server machine. Its Tra_ methods run the owner's effect before each state change
  /// and cast the handler's owner to Cla_0082_0093.
  /// </summary>
  public class Reg_0095_0096 : TsmRTE.TsmRegion {

    private Ini_0096_0097 oIni_0096_0097;
    private Lea_0096_0098 oLea_0096_0098;
    private Lea_0096_0099 oLea_0096_0099;
  public Reg_0095_0096(TsmRTE.TsmBase oParent) {
    TsmName="";
    TsmParent=oParent;
    oIni_0096_0097=new Ini_0096_0097(this);
    oLea_0096_0098=new Lea_0096_0098(this);
    oLea_0096_0099=new Lea_0096_0099(this);
    mNrStates=3;
    mStates=new TsmRTE.TsmState[mNrStates];
    mStates[0]=oIni_0096_0097;
    mStates[1]=oLea_0096_0098;
    mStates[2]=oLea_0096_0099;
  }
  public override void Initial(TsmRTE.TsmHandler oHandler) {
    mbFinal = false;
    oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
    oIni_0096_0097.ExecuteHandler(oHandler);
  }
  
  public void Tra_0096_0100(TsmRTE.TsmHandler oHandler) {
      mCurrentState = oLea_0096_0098;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
    /// <summary>
    /// Transition 102 sends CbBegin with the instance field dPar (1.0 from the initializer) and
    /// returns to Idle.
    /// </summary>
    public void Tra_0096_0102(TsmRTE.TsmHandler oHandler) {
      ((Cla_0082_0093)(oHandler.Owner)).Function_1006(oHandler);
      mCurrentState = oLea_0096_0098;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
    /// <summary>
    /// Transition 103 sends CbBegin with the fixed value 3.14 and returns to Idle.
    /// </summary>
    public void Tra_0096_0103(TsmRTE.TsmHandler oHandler) {
      ((Cla_0082_0093)(oHandler.Owner)).Function_1007(oHandler);
      mCurrentState = oLea_0096_0098;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
    /// <summary>
    /// Transition 101 runs Function_1019, which stores Begin's return value in the trigger, before
    /// Beginning becomes current and registers its natives.
    /// </summary>
    public void Tra_0096_0101(TsmRTE.TsmHandler oHandler) {
      ((Cla_0082_0093)(oHandler.Owner)).Function_1019(oHandler);
      mCurrentState = oLea_0096_0099;
      mCurrentState.ExecuteHandler(oHandler);
  }
  
  /// <summary>
  /// Combines the native commands 102 and 103 of Beginning with Idle's Begin on port 94 command 3.
  /// </summary>
  public override TsmRTE.TsmProspect GetProspect(int PortId, int Command) {
  switch(PortId){
    case TsmRTE.TsmClass.NativePortId:{
        switch(Command){
          case 102:
          case 103:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
    case 94:{
        switch(Command){
          case 3:
                return TsmRTE.TsmProspect.OK;
        }

      }
      break;
  }
  return TsmRTE.TsmProspect.NOK;
}

  /// <summary>
  /// Dispatches 100 to 103 to their Tra_ methods and returns false; an unknown index throws.
  /// </summary>
  public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler) {
    bool bRv=false;
    switch(oHandler.Index) {
    case 100:
      Tra_0096_0100(oHandler);
      break;
    case 102:
      Tra_0096_0102(oHandler);
      break;
    case 103:
      Tra_0096_0103(oHandler);
      break;
    case 101:
      Tra_0096_0101(oHandler);
      break;
    default:
      throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
    }
    return bRv;
  }
}

  /// <summary>
  /// Top of the server machine, with one region and no machine-level transitions.
  /// </summary>
  public class Fsm_0093_0095 : TsmRTE.TsmFsm {

    private Reg_0095_0096 oReg_0095_0096;

  public Fsm_0093_0095(TsmRTE.TsmBase oParent) {
    TsmName="DriverServerPsm";
    TsmParent=oParent;
    oReg_0095_0096 = new Reg_0095_0096(this);
    mRegions.Add(oReg_0095_0096);
    mNrTransitions=0;
  }

  public override void AtEntry(TsmRTE.TsmHandler oHandler) {
    bVisit = true;
  }

}

  /// <summary>
  /// Server protocol instance. It provides the Begin port (TsmPI__Port, type IDriverServer) and
  /// requires the callback port (Port, type ICbDriverServer) that CbBegin is sent through.
  /// </summary>
  public class Cla_0082_0093 : TsmRTE.TsmProtocolClass {
    // State Machine Instances
    private Fsm_0093_0095 oFsm_0093_0095;

    private TsmIPort_IDriverServer TsmPI__Port;
    private TsmIPort_ICbDriverServer Port;

    private TsmRTE.TsmPSPort mPSMessager = null;
    // Attribute fields
    private double dPar=1.0;
    // Operation fields
    private long L10=55;
  public Cla_0082_0093(TsmRTE.TsmBase oParent, string sInstanceName) {
    TsmName = sInstanceName;
    TsmParent = oParent;
    oFsm_0093_0095 = new Fsm_0093_0095(this);
    TsmPI__Port=new TsmIPort_IDriverServer(this);
    mPSMessager = new TsmRTE.TsmPSPort();
    oFsms=new TsmRTE.TsmFsm[1];
    oFsms[0] = oFsm_0093_0095;
  }
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "Port":
                return TsmPI__Port;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Protocols > Driver > DriverServer )";
        throw new TsmRTE.TsmException(sMsg);
            }
  /// <summary>
  /// The cast requires an ICbDriverServer port; Function_1006 and Function_1007 use Port, so this
  /// must run before either native transition fires.
  /// </summary>
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "Port":
                Port=(TsmIPort_ICbDriverServer)oProvidedInterface;
                Port.Source=this;
                return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Protocols > Driver > DriverServer )";
        throw new TsmRTE.TsmException(sMsg);
            }

/// <summary>
/// Same snapshot pattern as the client: SnapCall is set only while the trigger runs through the
/// server machine.
/// </summary>
public override void ExecuteTrigger(TsmRTE.TsmTrigger oTrigger) {
  SnapCall = oTrigger.Snap();
  TsmRTE.TsmHandler oHandler= new TsmRTE.TsmHandler(this,oTrigger);
  oFsm_0093_0095.ExecuteTriggerFsm(oHandler);
  SnapCall = "" ;
  SnapState = null;
}
    public void Function_1006(TsmRTE.TsmHandler oHandler) {
            Port.CbBegin(dPar);
    }
    public void Function_1007(TsmRTE.TsmHandler oHandler) {
            Port.CbBegin(3.14);
    }
    /// <summary>
    /// Returns L10, which is 55, for any iPar; the argument does not change the result.
    /// </summary>
    public long Function_1018(int iPar) {
      return L10;
}
    /// <summary>
    /// Valid only while the handler's trigger is a Begin trigger, as it is on transition 101. For
    /// example, Begin(101) gives iPar 101, Function_1018(101) returns 55, and 55 is stored in
    /// _RetVal.
    /// </summary>
    public void Function_1019(TsmRTE.TsmHandler oHandler) {
      TsmTrigger_IDriverServer___Begin oTriggerBegin = (TsmTrigger_IDriverServer___Begin)oHandler.Trigger;
      int iPar = oTriggerBegin.iPar;
      oTriggerBegin._RetVal=((Cla_0082_0093)(oHandler.Owner)).Function_1018(iPar);
    }
    
  /// <summary>
  /// Port id 94 given here is the id Idle checks for Begin.
  /// </summary>
  public override void TsmInitialise(object oObject) {
    TsmPI__Port.PortId = 94;
    TsmPI__Port.Messager = mPSMessager;
  }

  /// <summary>
  /// Unlike the client, only the target is set; oObject is not used and no queue is attached.
  /// </summary>
  public override void TsmConnect(object oObject) {
    mPSMessager.Target = this;
  }

  /// <summary>
  /// Entering with ENTER runs the initial pseudo-state's transition 100 and leaves the machine in
  /// Idle.
  /// </summary>
  public override void TsmPrepare(object oObject) {
    TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this);
    oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
    oFsm_0093_0095.ExecuteHandler(oHandler);
  }

}

  /// <summary>
  /// Pac_0060_0082, Pac_0001_0060 and Pac_0001_0104 are naming nodes only: each sets a name and a
  /// parent and holds nothing else.
  /// </summary>
  public class Pac_0060_0082 : TsmRTE.TsmPackage {

  public Pac_0060_0082(TsmRTE.TsmBase oParent) {
    TsmName="Driver";
    TsmParent=oParent;
  }
}
  public class Pac_0001_0060 : TsmRTE.TsmPackage {

  public Pac_0001_0060(TsmRTE.TsmBase oParent) {
    TsmName="Protocols";
    TsmParent=oParent;
  }
}
  public class Pac_0001_0104 : TsmRTE.TsmPackage {

  public Pac_0001_0104(TsmRTE.TsmBase oParent) {
    TsmName="TismStereotypes";
    TsmParent=oParent;
  }
}
/// <summary>
/// Component holding one server instance named "InsDriverServer"; mClasses lists it as the only
/// class.
/// </summary>
public class Com_0110_0001 : TsmRTE.TsmPComponent {
        Cla_0082_0093 InsDriverServer;
  public Com_0110_0001(TsmRTE.TsmBase oParent, string sInstanceName) {
        TsmName=sInstanceName;
        TsmParent=oParent;
        InsDriverServer=new Cla_0082_0093(this, "InsDriverServer");
        // The instance is flagged as a mock right after construction, before it is placed in
        // mClasses.
        InsDriverServer.IsMock = true;
        mNrClasses=1;
        mClasses=new TsmRTE.TsmClass[mNrClasses];
    mClasses[0]=InsDriverServer;
  }
  /// <summary>
  /// The component port "d_pp_Driver" maps to the instance's "Port"; every other name throws with
  /// this component's model path.
  /// </summary>
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "d_pp_Driver":
               return InsDriverServer.GetProvidedInterface("Port");
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv2 > Driver2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
  /// <summary>
  /// Passes the given port on to the instance, so the instance's type check and Source assignment
  /// apply unchanged.
  /// </summary>
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "d_pp_Driver":
               InsDriverServer.SetRequiredInterface("Port",oProvidedInterface);
               return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv2 > Driver2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
}
/// <summary>
/// Same layout as Com_0110_0001, but the single mock instance is a Cla_0061_0062 named
/// "InsCtlrClient", and it is reached through "d_rp_User".
/// </summary>
public class Com_0110_0003 : TsmRTE.TsmPComponent {
        Cla_0061_0062 InsCtlrClient;
  public Com_0110_0003(TsmRTE.TsmBase oParent, string sInstanceName) {
        TsmName=sInstanceName;
        TsmParent=oParent;
        InsCtlrClient=new Cla_0061_0062(this, "InsCtlrClient");
        InsCtlrClient.IsMock = true;
        mNrClasses=1;
        mClasses=new TsmRTE.TsmClass[mNrClasses];
    mClasses[0]=InsCtlrClient;
  }
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "d_rp_User":
               return InsCtlrClient.GetProvidedInterface("Port");
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv2 > User2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "d_rp_User":
               InsCtlrClient.SetRequiredInterface("Port",oProvidedInterface);
               return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv2 > User2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
}
/// <summary>
/// Another component with a Cla_0061_0062 mock behind "d_rp_User"; it differs from Com_0110_0003
/// only in the model path used in error messages.
/// </summary>
public class Com_0114_0005 : TsmRTE.TsmPComponent {
        Cla_0061_0062 InsCtlrClient;
  public Com_0114_0005(TsmRTE.TsmBase oParent, string sInstanceName) {
        TsmName=sInstanceName;
        TsmParent=oParent;
        InsCtlrClient=new Cla_0061_0062(this, "InsCtlrClient");
        InsCtlrClient.IsMock = true;
        mNrClasses=1;
        mClasses=new TsmRTE.TsmClass[mNrClasses];
    mClasses[0]=InsCtlrClient;
  }
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "d_rp_User":
               return InsCtlrClient.GetProvidedInterface("Port");
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv4 > User4 )";
        throw new TsmRTE.TsmException(sMsg);
      }
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "d_rp_User":
               InsCtlrClient.SetRequiredInterface("Port",oProvidedInterface);
               return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv4 > User4 )";
        throw new TsmRTE.TsmException(sMsg);
      }
}
/// <summary>
/// Another server mock component behind "d_pp_Driver"; only the error path text differs from
/// Com_0110_0001.
/// </summary>
public class Com_0122_0007 : TsmRTE.TsmPComponent {
        Cla_0082_0093 InsDriverServer;
  public Com_0122_0007(TsmRTE.TsmBase oParent, string sInstanceName) {
        TsmName=sInstanceName;
        TsmParent=oParent;
        InsDriverServer=new Cla_0082_0093(this, "InsDriverServer");
        InsDriverServer.IsMock = true;
        mNrClasses=1;
        mClasses=new TsmRTE.TsmClass[mNrClasses];
    mClasses[0]=InsDriverServer;
  }
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "d_pp_Driver":
               return InsDriverServer.GetProvidedInterface("Port");
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv3 > Driver3 )";
        throw new TsmRTE.TsmException(sMsg);
      }
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "d_pp_Driver":
               InsDriverServer.SetRequiredInterface("Port",oProvidedInterface);
               return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ExecEnv3 > Driver3 )";
        throw new TsmRTE.TsmException(sMsg);
      }
}
/// <summary>
/// Server mock component whose error messages name a threaded execution environment path; the port
/// mapping is the same as in the other driver components.
/// </summary>
public class Com_0126_0009 : TsmRTE.TsmPComponent {
        Cla_0082_0093 InsDriverServer;
  public Com_0126_0009(TsmRTE.TsmBase oParent, string sInstanceName) {
        TsmName=sInstanceName;
        TsmParent=oParent;
        InsDriverServer=new Cla_0082_0093(this, "InsDriverServer");
        InsDriverServer.IsMock = true;
        mNrClasses=1;
        mClasses=new TsmRTE.TsmClass[mNrClasses];
    mClasses[0]=InsDriverServer;
  }
  public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName) {
        switch (sPortName) {
            case "d_pp_Driver":
               return InsDriverServer.GetProvidedInterface("Port");
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ThreadedExecEnv2 > ThrDriver2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
  public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface) {
        switch (sPortName) {
            case "d_pp_Driver":
               InsDriverServer.SetRequiredInterface("Port",oProvidedInterface);
               return;
        }
        string sMsg="No port '"+sPortName+"' @ ( Xmi > Data > Architecture > ThreadedExecEnv2 > ThrDriver2 )";
        throw new TsmRTE.TsmException(sMsg);
      }
}

}
