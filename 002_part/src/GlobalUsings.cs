// Names the other folders use for the contracts declared in this folder.
global using LocationBase = IMacroUri;
global using SourceRepository = IMacroRepository;
global using ItemBase = IStepInfo;
global using SaveInApplyAttribute = MarkerAttribute;
global using LiteralDecoder = StringDecoder;
global using StepStatus = StepResult.OutcomeStatus;
global using MessageCode = MacroMessageEventArgs.MessageType;
global using DebugEventCode = DebugEventArgs.DebugEventType;
global using IMainView = IMainThread;
global using PaneState = IStepTemplateStore;
global using ExecutionContext = IExecutionContext;
global using ExecutionResult = StepResult;
global using IStepEditArgs = IVariableContainer;
global using MacroEngine = IMacroEngine;
