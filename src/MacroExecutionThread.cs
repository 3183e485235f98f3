using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BriraVik.Exceptions.Base;

internal partial class MacroExecutionThread : IMacroThread {
    // 親クラス(MacroClass)
    private readonly IExecutionContext context;

    // 本インスタンスを走らせるスレッド
    private readonly System.Threading.Thread thread;

    // マクロに渡す、あるいはマクロから受け取るマジックキー
    private readonly IKeyboardState arguments;

    // このスレッドがデバッグ起動になっているかどうか
    private readonly bool isDebugMode;

    // デバッガ(MacroBox)のイベントを受け取るデリゲート
    private IMacroDebugger debugHandler;

    // デバッガ(MacroBox)のイベントを利用可能にしているかどうか
    private bool debugEventsEnabled;

    // デバッガから切り離されたかどうか
    private bool unboundFromDebugger;

    // マクロ停止一時フラグ
    private bool suspendPending;

    // マクロ停止確定フラグ
    private bool suspended;

    // マクロ停止予定フラグ
    private bool stopPending;

    // マクロ二重起動抑止フラグ
    private bool abortPending;

    // マクロ実行中フラグ
    private bool inExecution;

    // 実行中のマクロの総ステップ数
    private readonly int stepCount;

    // 現在実行中のステップ番号
    private uint currentStepIndex;

    /// <summary>
    /// Set only at construction; no path in this file writes it after that.
    /// </summary>
    private readonly int executionResultCode;

    // マクロ実行スレッドのID
    private readonly int executingThreadId;

    // オブジェクトロック用変数
    private readonly object syncRoot;

    /// <summary>
    /// Windows API keybd_event関数
    /// 
    ///      【関 数 名】 keybd_event
    ///      【機能説明】 引き渡されたキーボードキー情報に基づいて、キーボードを
    ///                  擬似的に操作します。
    ///      【パラメータ】
    ///         bVk        (I)引き渡す仮想キーコード
    ///         bScan      (i)引き渡すハードウェアスキャンコード
    ///         iDwFlags   (i)キーストロークオプション(キー押下、キーを放す)
    ///         iDwExtra   (i)キーストロークごとに付加する追加値
    /// </summary>
    public static void KeybdEvent(byte bVk, byte bScan, int iDwFlags, int iDwExtra) {
        // Through the user32 stand-in, which hands the keys to the keyboard hooks.
        User32.keybd_event(bVk, bScan, iDwFlags, iDwExtra);
    }

    /// <summary>
    /// マクロ実行処理を開始します
    /// 《StartMacroExecution》
    ///      【関 数 名】 StartMacroExecution
    ///      【機能説明】 マクロ実行処理を開始します
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    public void StartMacroExecution() {
        // The thread runs RunMacro; a Thread object can be started once only, so a second call
        // throws.
        thread.Start();
    }

    /// <summary>
    /// マクロ実行処理を一時停止します
    /// 《SuspendMacroExecution》
    ///      【関 数 名】 SuspendMacroExecution
    ///      【機能説明】 マクロ実行処理を一時停止します
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    public void SuspendMacroExecution() {
        lock (syncRoot) {
            // A pause request is ignored while already paused or once a stop or abort is queued,
            // so it cannot override a stronger request.
            if (false == suspended && false == stopPending && false == abortPending) {
                // Only a request: the worker turns it into a real pause at its next
                // EvaluateSuspendFlag check.
                suspendPending = true;
            }
        }
    }

    /// <summary>
    /// 一時停止したマクロ実行処理を再開します
    /// 《ResumeMacroExecution》
    ///      【関 数 名】 ResumeMacroExecution
    ///      【機能説明】 一時停止したマクロ実行処理を再開します
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    public void ResumeMacroExecution() {
        lock (syncRoot) {
            // After a stop or abort, resume is ignored so the run keeps winding down.
            if (false == stopPending && false == abortPending) {
                // Clearing both flags also cancels a pause that was requested but not yet reached.
                suspendPending = false;
                suspended = false;
            }
        }
    }

    /// <summary>
    /// マクロ実行処理を中止(停止)します
    /// 《StopMacroExecution》
    ///      【関 数 名】 StopMacroExecution
    ///      【機能説明】 マクロ実行処理を中止(停止)します
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    public void StopMacroExecution() {
        lock (syncRoot) {
            // Once an abort is under way, a stop cannot replace it.
            if (false == abortPending) {
                stopPending = true;
                // Clearing the pause flags lets a waiting EvaluateSuspendFlag loop exit so the
                // worker can see the stop.
                suspendPending = false;
                suspended = false;
            }
        }

        // Called outside the lock so the context's own work cannot nest inside syncRoot.
        context.SetStopExecutionPendingFlag();
    }

    /// <summary>
    /// マクロ実行処理を中断(中止します)
    /// 《AbortMacroExecution》
    ///      【関 数 名】 AbortMacroExecution
    ///      【機能説明】 マクロ実行処理を中断(中止します)
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    public void AbortMacroExecution() {
        lock (syncRoot) {
            // Abort outranks every other request, so it sets its flag unconditionally and clears
            // the rest.
            abortPending = true;
            stopPending = false;
            suspendPending = false;
            suspended = false;
        }

        // Raises ThreadAbortException in the worker; RunMacro catches it, resets the abort and
        // runs its finally block.
        thread.Abort();
    }

    /// <summary>
    /// マクロ実行処理が一時停止しているかどうかを表すプロパティ
    /// 《IsSuspended》
    ///      【関 数 名】 IsSuspended
    ///      【機能説明】 マクロ実行処理が一時停止しているかどうかを表すプロパティ
    ///                  trueの場合は、一時停止中
    ///                  falseの場合は、一時停止していない
    /// </summary>
    public bool IsSuspended {
        get {
            bool result;
            lock (syncRoot) {
                result = suspended;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行処理が一時停止を保留されているかどうかを表すプロパティ
    /// 《IsSuspendPending》
    ///      【関 数 名】 IsSuspendPending
    ///      【機能説明】 マクロ実行処理が一時停止を保留されているかどうかを表すプロパティ
    ///                  trueの場合は、一時停止保留中
    ///                  falseの場合は、一時停止保留されていない
    /// </summary>
    public bool IsSuspendPending {
        get {
            bool result;
            lock (syncRoot) {
                result = suspendPending;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行処理が停止を保留されているかどうかを表すプロパティ
    /// 《IsStopPending》
    ///      【関 数 名】 IsStopPending
    ///      【機能説明】 マクロ実行処理が停止を保留されているかどうかを表すプロパティ
    ///                  trueの場合は、停止保留中
    ///                  falseの場合は、停止保留されていない
    /// </summary>
    public bool IsStopPending {
        get {
            bool result;
            lock (syncRoot) {
                result = stopPending;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行処理が中止されているかどうかを表すプロパティ
    /// 《IsAbortPending》
    ///      【関 数 名】 IsAbortPending
    ///      【機能説明】 マクロ実行処理が中止されているかどうかを表すプロパティ
    ///                  trueの場合は、中止済み
    ///                  falseの場合は、中止されていない
    /// </summary>
    public bool IsAbortPending {
        get {
            bool result;
            lock (syncRoot) {
                result = abortPending;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行処理実行中かどうかを表すプロパティ
    /// 《IsInExecution》
    ///      【関 数 名】 IsInExecution
    ///      【機能説明】 マクロ実行処理実行中かどうかを表すプロパティ
    ///                  trueの場合は、実行中
    ///                  falseの場合は、実行中ではない
    /// </summary>
    public bool IsInExecution {
        get {
            bool result;
            lock (syncRoot) {
                result = inExecution;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行中の変数の名前と値を辞書として取得するプロパティ
    /// 《CurrentVariableCopies》
    ///      【関 数 名】 CurrentVariableCopies
    ///      【機能説明】 マクロ実行中の変数の名前と値を辞書として取得するプロパティ
    /// </summary>
    public Dictionary<string, string> CurrentVariableCopies {
        get {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (context.PythonEngine != null) {
                Type valueType;
                foreach (KeyValuePair<string, object> variable in context.PythonEngine.Globals) {
                    // One global name is skipped by equality and never shown in the debugger.
                    if (!variable.Key.Equals(StringDecoder.Decode("ᓈᓈᓗᓊᓖᓎᓈᓈ"))) {
                        try {
                            valueType = variable.Value.GetType();
                            // Only primitive, string and decimal values are listed; other objects
                            // are left out so the debugger shows plain text values only.
                            if (valueType.Equals(typeof(string)) || valueType.Equals(typeof(int)) || valueType.Equals(typeof(bool))
                                || valueType.Equals(typeof(double)) || valueType.Equals(typeof(float)) || valueType.Equals(typeof(long))
                                || valueType.Equals(typeof(short)) || valueType.Equals(typeof(uint)) || valueType.Equals(typeof(ulong))
                                || valueType.Equals(typeof(ushort)) || valueType.Equals(typeof(byte)) || valueType.Equals(typeof(sbyte))
                                || valueType.Equals(typeof(char)) || valueType.Equals(typeof(decimal))) {
                                // A null value throws on GetType; the empty catch drops that entry
                                // and keeps the rest.
                                result[variable.Key] = variable.Value.ToString();
                            }
                        }
                        catch {
                        }
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// デバッガから指定した変数の値を変更する
    /// 《SetVariableFromDebugger》
    ///      【関 数 名】 SetVariableFromDebugger
    ///      【機能説明】 デバッガから指定した変数の値を変更する
    ///      【パラメータ】
    ///         varName (I) 値を変更する変数の名前
    ///         varValue (I) 指定した名前の変数の新しい値
    /// </summary>
    public void SetVariableFromDebugger(string varName, string varValue) {
        if (context.PythonEngine == null) {
            return;
        }

        // Trims surrounding whitespace; a null varName throws here before any check.
        string name = varName.Trim();

        // A name wrapped on both sides by the same marker character has it removed; a marker on
        // one side only is rejected.
        if (name.StartsWith(StringDecoder.Decode("ᒍ"))) {
            if (!name.EndsWith(StringDecoder.Decode("ᒍ"))) {
                throw ExceptionFactory
                    .CreateMMDBaseException(
                        StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒊᒉᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓗᓍᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒗ"));
            }

            // Needs at least one character between the two markers; a name of 1 or 2 characters is
            // rejected.
            if (name.Length > 2) {
                name = name.Substring(1, name.Length - 2);
            }
            else {
                throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒣᒉ") + name);
            }
        }
        else if (name.EndsWith(StringDecoder.Decode("ᒍ"))) {
            if (!name.StartsWith(StringDecoder.Decode("ᒍ"))) {
                throw ExceptionFactory
                    .CreateMMDBaseException(
                        StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒊᒉᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓍᓘᓎᓜᓗᒐᓝᒉᓜᓝᓊᓛᓝᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓎᓗᓍᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒗ"));
            }

            if (name.Length > 2) {
                name = name.Substring(1, name.Length - 2);
            }
            else {
                throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒣᒉ") + name);
            }
        }

        // Only existing globals may be changed; the debugger cannot create new variables.
        if (!context.PythonEngine.Globals.ContainsKey(name)) {
            throw ExceptionFactory
                .CreateVariableException(
                    StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᒋ") + name + StringDecoder.Decode("ᒋᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒉᓒᓗᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓖᓊᓌᓛᓘᒊ"));
        }

        // The value is always stored as a string, whatever type the variable had before.
        context.PythonEngine.Globals[name] = varValue;
    }

    /// <summary>
    /// マクロ実行中に、デバッガによる操作を行わないようにする
    /// 《UnbindFromDebugger》
    ///      【関 数 名】 UnbindFromDebugger
    ///      【機能説明】 マクロ実行中に、デバッガによる操作を行わないようにします。
    /// </summary>
    public void UnbindFromDebugger() {
        lock (syncRoot) {
            unboundFromDebugger = true;
        }
    }

    /// <summary>
    /// デバッガから切り離されたかどうかを返します
    /// </summary>
    private bool IsUnboundFromDebugger {
        get {
            bool result;
            lock (syncRoot) {
                result = unboundFromDebugger;
            }
            return result;
        }
    }

    /// <summary>
    /// マクロ実行スレッドを識別するIDを表すプロパティ
    /// 《ExecutingThreadId》
    ///      【関 数 名】 ExecutingThreadId
    ///      【機能説明】 マクロ実行スレッドを識別するIDを表すプロパティ
    /// </summary>
    public int ExecutingThreadId {
        get {
            int result;
            lock (syncRoot) {
                result = executingThreadId;
            }
            return result;
        }
    }

    /// <summary>
    /// 実行中のマクロの現在実行中の項目を表すプロパティ
    /// 《CurrentStepIndex》
    ///      【関 数 名】 CurrentStepIndex
    ///      【機能説明】 実行中のマクロの現在実行中の項目を表すプロパティ
    /// </summary>
    public uint CurrentStepIndex {
        get {
            uint result;
            lock (syncRoot) {
                result = currentStepIndex;
            }
            return result;
        }
    }

    /// <summary>
    /// 実行中のマクロの総ステップ数を表すプロパティ
    /// 《StepCount》
    ///      【関 数 名】 StepCount
    ///      【機能説明】 実行中のマクロの総ステップ数を表すプロパティ
    /// </summary>
    public int StepCount {
        get {
            int result;
            lock (syncRoot) {
                result = stepCount;
            }
            return result;
        }
    }

    /// <summary>
    /// ExcecutionThreadHelper: マクロ実行処理のスレッドメソッド
    /// 《ExecuteThreadMethod》
    ///      【関 数 名】 ExecuteThreadMethod
    ///      【機能説明】 マクロ実行処理のスレッドメソッド
    /// </summary>
    public void RunMacro() {
        // The finally block always resets every flag and reports the thread's end, whether the run
        // finished, failed or was aborted.
        try {
            lock (syncRoot) {
                inExecution = true;
            }

            lock (syncRoot) {
                currentStepIndex = 0;
            }

            // Records the worker's own thread id, which is known only once this code runs on the
            // worker.
            context.ExecutingThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            context.InitializeLogger();
            context.LogStartup(StringDecoder.Decode("ᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓ"));
            context.LogStartup(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓗᓊᓖᓎᒣᒉ") + context.MacroName);
            context.LogStartup(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓏᓘᓕᓍᓎᓛᒣᒉ") + context.MacroFolder);
            context.LogStartup(StringDecoder.Decode("ᒻᓘᓘᓝᒉᓛᓎᓙᓘᓜᓒᓝᓘᓛᓢᒉᓏᓘᓕᓍᓎᓛᒣᒉ") + context.RepositoryRootUrl);
            context.LogStartup(StringDecoder.Decode("ᒽᓘᓝᓊᓕᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓜᓝᓎᓙᓜᒣᒉ") + macroSteps.Count);
            context.LogStartup(StringDecoder.Decode("ᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓᒓ"));
            context.LogStartup("");

            context.LogStartup(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓎᓡᓎᓌᓞᓝᓒᓘᓗᒉᓜᓝᓊᓛᓝᓎᓍᒗ"));
            context.LogStartup("");

            try {
                context.InitializePythonEngine();
                context.LogStartup(StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗᒉᓎᓗᓐᓒᓗᓎᒉᓒᓜᒉᓒᓗᓒᓝᓒᓊᓕᓒᓣᓎᓍᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒗ"));
            }
            catch (System.Exception initException) {
                context.LogFatal(StringDecoder.Decode("ᒯᓊᓒᓕᓎᓍᒉᓝᓘᒉᓒᓗᓒᓝᓒᓊᓕᓒᓣᓎᒉᓝᓑᓎᒉᒹᓢᓝᓑᓘᓗᒉᓎᓗᓐᓒᓗᓎᒗ"));
                // Wrapped so the MacroExecutionException handler below shows it in a message box
                // together with the inner message.
                throw new MacroExecutionException(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓒᓗᓒᓊᓕᓒᓣᓎᒉᓝᓑᓎᒉᒹᓢᓝᓑᓘᓗᒉᓎᓗᓐᓒᓗᓎᒗ"), initException);
            }

            // マクロ実行前のキー状態をリセット
            if (arguments != null) {
                // Releases modifier keys that may still be held from the keystroke that launched
                // the macro, so they don't change the replayed keys.
                if (arguments.ResetKeyboardState) {
                    context.LogStartup(StringDecoder.Decode("ᒻᓎᓜᓎᓝᓝᓒᓗᓐᒉᓝᓑᓎᒉᓔᓎᓢᓋᓘᓊᓛᓍᒉᓜᓝᓊᓝᓎᒗ"));
                    ResetKeyboardState(arguments.CurrentDownKey);
                }

                // マジックキー削除
                if (arguments.DeleteMagicKeys) {
                    // Runs after the keyboard reset so the backspaces are not combined with held
                    // modifiers.
                    context.LogStartup(StringDecoder.Decode("ᒭᓎᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎᒉᓔᓎᓢᒉᓜᓎᓚᓞᓎᓗᓌᓎᒉᓝᓑᓊᓝᒉᓝᓛᓒᓐᓐᓎᓛᓎᓍᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒗ"));

                    // マジックキーをBackSpaceキーで削除
                    DeleteMagicKeys();
                }
            }

            // Clears child-macro state from any earlier run before the steps start.
            context.ChildMacroStack.Clear();

            ExecuteSteps(macroSteps, true);
        }
        catch (System.Threading.ThreadAbortException) {
            // マクロ実行の中止時には、ここに到達する
            context.LogFatal(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓎᓡᓎᓌᓞᓝᓒᓘᓗᒉᓊᓋᓘᓛᓝᓎᓍᒗ"));

            // ExecutionThreadのスレッドを終了させる
            System.Threading.Thread.ResetAbort();
        }
        catch (MacroExecutionException e) {
            StringBuilder tdErrorMessage = new StringBuilder(
                StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓎᓡᓎᓌᓞᓝᓎᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒣᒉ"));
            // The macro location is left out of the message if reading these values throws.
            try {
                tdErrorMessage.Append(
                    context.RepositoryRootUrl
                    + Path.DirectorySeparatorChar + context.MacroFolder
                    + Path.DirectorySeparatorChar + context.MacroName);
            }
            catch {
            }

            tdErrorMessage.Append(Environment.NewLine + Environment.NewLine);
            tdErrorMessage.Append(e.Message);

            if (e.InnerException != null) {
                tdErrorMessage.Append(Environment.NewLine);
                tdErrorMessage.Append(e.InnerException.Message);
            }

            context.LogFatal(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓒᓗᓒᓝᓒᓊᓕᓒᓣᓎᒉᓝᓑᓎᒉᓎᓡᓎᓌᓞᓝᓒᓘᓗᒉᓝᓑᓛᓎᓊᓍᒣᒉ")
                         + tdErrorMessage.ToString());

            MessageBox
                .Show(tdErrorMessage.ToString(),
                        StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒮᓡᓎᓌᓞᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        }
        catch (System.Exception tdEx) {
            context.LogFatal(StringDecoder.Decode("ᒪᓗᒉᓞᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒉᓍᓞᓛᓒᓗᓐᒉᓝᓑᓎᒉᓎᓡᓎᓌᓞᓝᓒᓘᓗᒣᒉ") + tdEx.Message);

            MessageBox
                .Show(string.Format(StringDecoder.Decode("ᒪᓗᒉᓞᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒉᓘᓌᓌᓞᓛᓛᓎᓍᒉᓠᓑᓒᓕᓎᒉᓛᓞᓗᓗᓒᓗᓐᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒣᒉᓤᒙᓦᓤᒚᓦᓤᒛᓦᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᒶᓊᓌᓛᓘᒉᒶᒭᒉᓜᓞᓙᓙᓘᓛᓝᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ"),
                                    tdEx.Message, Environment.NewLine, Environment.NewLine),
                        StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭ"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        }
        finally {
            context.LogExecutionEnd("");
            context.LogExecutionEnd(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓎᓡᓎᓌᓞᓝᓒᓘᓗᒉᓎᓗᓍᓎᓍᒗ"));
            // However the run ended (finished, stopped, failed or aborted), the main window's status is cleared.
            context.UpdateStatusOnMainWindow("", -1, true);

            try {
                // Dispose errors are swallowed so the flags below are still reset and the thread
                // is still reported as ended.
                context.Dispose();
            }
            catch {
            }

            lock (syncRoot) {
                inExecution = false;
                abortPending = false;
                stopPending = false;
                suspendPending = false;
                suspended = false;
            }

            context.ChildMacroStack.Clear();

            // The debugger gets one final event, then the handler is dropped so no further events
            // reach it.
            if (debugEventsEnabled) {
                DebugEventArgs tdDebugEvent = new DebugEventArgs(DebugEventArgs.DebugEventType.ExecutionThreadEnded, this, 0);
                debugHandler.OnDebugEvent(tdDebugEvent);

                debugEventsEnabled = false;
                debugHandler = null;
            }

            // Last step, after the flags are reset and the context is disposed.
            ThreadTracker.ThreadEnded(this);
        } // finally
    } // ExecuteThreadMethod()

    /// <summary>
    /// ExecutionThreadHelper: Windowsのキーをリセットする(カスタマイズ対応の修正)
    /// 《_ResetKeyboardState》
    ///      【関 数 名】 _ResetKeyboardState
    ///      【機能説明】 Windowsのキーの状態をSHIFT、CTRL、ALTをリセットします
    ///      【パラメータ】
    ///         currentDownkey (I)現在押しているキー
    /// </summary>
    private static void ResetKeyboardState(System.Windows.Forms.Keys currentDownkey) {
        // 以下のキーをすべて解除
        KeybdEvent((byte)Keys.ControlKey, 0x00, 0x2, 0x0); // CTRL
        // Flag 0x2 makes each call a key-up only; no key is pressed.
        KeybdEvent((byte)Keys.Menu, 0x00, 0x2, 0x0); // ALT
        KeybdEvent((byte)Keys.ShiftKey, 0x00, 0x2, 0x0); // SHIFT

        // 現在のキーを解除
        if (currentDownkey != Keys.None) {
            // Virtual key codes 96 to 105 are numeric keypad 0 to 9; they are released without the
            // extended-key bit (0x1), all other keys with it (flags 0x3).
            if (currentDownkey >= Keys.NumPad0 && currentDownkey <= Keys.NumPad9) {
                // テンキー0(96) ～ テンキー9 (105)の場合は
                // 拡張キーフラグ(0x1)は立てない
                KeybdEvent((byte)currentDownkey, 0x00, 0x2, 0x0);
            }
            else {
                // それ以外のキーは、拡張キーフラグ(0x1)を立てて解除する
                KeybdEvent((byte)currentDownkey, 0x00, 0x3, 0x0);
            }
        }
    } // _ResetKeyboardState(Keys m_CurrentDownKey)

    /// <summary>
    /// ExecutionThreadHelper: マジックキーを削除する
    /// 《_DeleteMagicKeys》
    ///      【関 数 名】 _DeleteMagicKeys
    ///      【機能説明】 BackSpaceキーを押して、マジックキーを削除
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    private void DeleteMagicKeys() {
        try {
            // Sends one backspace press and release for each magic key typed before the run.
            for (int i = 0; i < arguments.MagicKeysLength; i++) {
                // 0x08 is VK_BACK; flag 0x1 is key-down with the extended bit, 0x3 is key-up with
                // the extended bit.
                KeybdEvent((byte)Keys.Back, 0x00, 0x1, 0x0);
                KeybdEvent((byte)Keys.Back, 0x00, 0x3, 0x0);
            }
        }
        catch {
        }
    } // private _DeleteMagicKeys()

    /// <summary>
    /// マクロ実行処理一時中止オブジェクト関数
    /// 《_EvaluateSuspendFlag》
    ///      【関 数 名】 _EvaluateSuspendFlag
    ///      【機能説明】 マクロ実行処理一時中止オブジェクト関数
    ///      【戻 り 値】 なし
    ///      【パラメータ】 なし
    /// </summary>
    private void EvaluateSuspendFlag() {
        // Called by the worker between steps; a pause takes effect only at these points.
        if (true == IsSuspendPending) {
            // マクロ実行処理の一時中止オブジェクト生成
            lock (syncRoot) {
                // Moves the state from requested to paused under the lock, so the getters never
                // see both flags set.
                suspended = true;
                suspendPending = false;
            }

            // マクロを一時停止し、再開するまで待つ
            while (true == suspended && false == stopPending && false == abortPending) {
                // Polls every 500 ms; a resume, stop or abort can take up to half a second to take
                // effect.
                System.Threading.Thread.Sleep(500);
            }
        }
    } // _EvaluateSuspendFlag()

    /// <summary>
    /// 例外：ExecutionThread.ExecuteMethod
    /// </summary>
    private class MacroExecutionException : System.Exception {
        /// <summary>
        /// 例外：ExecutionThread.ExecuteMethod のインスタンスを初期化
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public MacroExecutionException(string message, System.Exception innerException) : base(message, innerException) { }
    } // class _Exception
} // class ExecutionThreadHelper
