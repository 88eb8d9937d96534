namespace TsmRTE {
	//Element type: TsmThreadType
	public enum TsmThreadType {
		SUPERVISOR,
		CB_THREAD,
		THREAD
	} // End of TsmThreadType enumeration

	//Element type: TsmHandlerAction
	public enum TsmHandlerAction {
		NONE = 0,
		NOK = 1,
		FINAL = 2,
		GUARD = 4,
		OK = 8,
		TRANSITION = 16,
		ENTER = 32,
		INITIAL = 64,
		ENTRYPOINT = 128,
		QUIT = 256,
		EXITPOINT = 512,
		TACTRANSITION = 1024
	} // End of TsmHandlerAction enumeration

	//Element type: TsmScenItemKind
	public enum TsmScenItemKind {
		RELEASE_CB_MSG,
		RELEASE_CB_RV2,
		RELEASE_MSG,
		RELEASE_RV2,
		NATIVE,
		CHOICE,
		QO
	} // End of TsmScenItemKind enumeration

	//Element type: TsmThreadState
	public enum TsmThreadState {
		RUNNING,
		WAITING_MSG,
		WAITING_RV,
		WAITING_RV2,
		INTERRUPTED
	} // End of TsmThreadState enumeration

	//Element type: TsmRvState
	public enum TsmRvState {
		IDLE,
		WAIT,
		READY
	} // End of TsmRvState enumeration

	//Element type: TsmProspect
	public enum TsmProspect {
		NOK = 0,
		OK = 1,
		GUARD = 4,
		ANY = 16
	} // End of TsmProspect enumeration
}
