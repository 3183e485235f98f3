using System;


using System.Collections.Generic;


using System.Runtime.CompilerServices;

using System.Text;



using IronPython;

using IronPython.Hosting;









using BriraVik.Exceptions;

using BriraVik.Exceptions.Base;
















using System.Windows.Forms;

using BriraVik.Common;




  public partial class MacroEngine : IMacroEngine

  {


    #region Events

    //MacroAdded event enables the subscriber to perform task which should be done after addition of a new macro.

    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void AddMacroAdded(MacroEventHandler del)

    {

      _addNewMacroEventSubscribers += del;

    }



    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void RemoveMacroAdded(MacroEventHandler del)

    {

      _addNewMacroEventSubscribers -= del;

    }



    //MacroDeleted event enables the subscriber to perform task which should be done after deletion of a macro.

    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void AddMacroDeleted(MacroEventHandler del)

    {

      _deleteMacroEventSubscribers += del;

    }



    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void RemoveMacroDeleted(MacroEventHandler del)

    {

      _deleteMacroEventSubscribers -= del;

    }



    //MacroRenamed event enables the subscriber to perform task which should be done after renaming of a macro.

    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void AddMacroRenamed(MacroEventHandler del)

    {

      _renameMacroEventSubscribers += del;

    }



    [MethodImplAttribute(MethodImplOptions.Synchronized)]

    public void RemoveMacroRenamed(MacroEventHandler del)

    {

      _renameMacroEventSubscribers -= del;

    }



    #endregion Events


    #region CriticalSection

    //'IMainThread' is the equivalent UiThread.

    //This property gives access to MainAppThread

    //that enables the IMacroEngine to send message to it.

    public IMainThread MainAppThread
    {

      get
      {

        return _mainAppThread;

      }

    }

    #endregion CriticalSection


    #region Constructor

    //Starts the trigger listeners of the macro engine.

    //All start-up failures are collected and reported together.

    public void StartEngine(IntPtr mainAppWndHandle)

    {

      StringBuilder errorBuf = new StringBuilder();



      try

      {

        _keyTriggerRegistry.Start();

      }
      catch (Exception ex)
      {
        // This step starts the key trigger registry even though the message mentions the python
        // engine; each step is tried on its own so one failure does not stop the rest.
        errorBuf.Append("Failed to start python engine: " + ex.Message);
      }


      try

      {

        // The hook's start result is passed straight to LoadAllTriggers, so a failed start
        // also skips loading triggers.
        LoadAllTriggers(_windowTriggerRegistry.InstallHook(mainAppWndHandle));

      }
      catch (System.Exception ex)
      {
        // Messages are joined with newlines, and only one exception carrying all of them is thrown
        // at the end.
        if (errorBuf.Length > 0)

        {

          errorBuf.Append(Environment.NewLine);

        }

        errorBuf.Append("Failed to load key trigger configuration from XML file: " + ex.Message);
      }


      try

      {

        _scheduleTriggerRegistry.Start();

      }
      catch (System.Exception ex)
      {
        if (errorBuf.Length > 0)

        {

          errorBuf.Append(Environment.NewLine);

        }

        errorBuf.Append("Failed to start the key trigger registry thread: " + ex.Message);
      }


      if (errorBuf.Length > 0)

      {

        throw ExceptionFactory.CreateMMDBaseException(errorBuf.ToString());

      }
    }




    //Stops all trigger listeners of the IMacroEngine.

    private void ShutdownMacroEngine()

    {

      try

      {

        _keyTriggerRegistry.Dispose();

      }

      catch (Exception)

      {

      }



      try

      {

        _windowTriggerRegistry.Dispose();

        // The hook message id goes back to 0 only if the window registry was disposed without throwing.
        SetHookMessageId(0);

      }

      catch (Exception)

      {

      }



      try
      {
        _scheduleTriggerRegistry.Dispose();
      }
      catch (Exception)
      {
      }
    }




    //Stops the engine and aborts all running macros.

    public void ShutdownEngine()

    {

      // Listeners stop first so no new macro can be triggered while running ones are aborted.
      ShutdownMacroEngine();

      foreach (MacroObject macro in GetAllMacros())
      {
        try
        {
          // Abort errors for one macro are ignored so the remaining macros are still aborted.
          if (macro.ExecutingThreadCount > 0)
          {
            macro.AbortExecution(true, 0);
          }
        }
        catch
        {
        }
      }

    }

    #endregion Constructor



    #region MacroRepLocalOperation


    public void SetWindowHandles(IntPtr hWindow, IntPtr hTargetProcess)
    {
      _windowTriggerRegistry.BindToWindow(hWindow, hTargetProcess);
    }

    public MacroObject GetMacro(IMacroRepository rep, string folder, string name)

    {

      return _macroRegistry.GetMacro(rep,folder,name);

    }


    public MacroObject GetMacroByPath(string macroPath)

    {

      // Forward slashes become backslashes and a leading and trailing separator are made sure of,
      // so the path matches the form built by GetFullMacroPath.
      macroPath = macroPath.Trim().Replace('/', '\\');

      if (!macroPath.StartsWith(StringDecoder.Decode("ᒋ")))

      {

        macroPath = StringDecoder.Decode("ᒋ") + macroPath;

      }

      if (!macroPath.EndsWith(StringDecoder.Decode("ᒋ")))

      {

        macroPath += StringDecoder.Decode("ᒋ");

      }


      foreach (MacroObject macro in GetAllMacros())
      {

        string fullPath;

        // A macro with no repository is compared using an empty root URL.
        if (macro.Repository != null)

        {

          fullPath = MacroPathHelper.GetFullMacroPath(macro.Repository.RootUrl, macro.Folder, macro.Name);

        }

        else

        {

          fullPath = MacroPathHelper.GetFullMacroPath(string.Empty, macro.Folder, macro.Name);

        }


        // Comparison ignores case; the first macro that matches is returned.
        if (fullPath.Equals(macroPath, StringComparison.CurrentCultureIgnoreCase))

        {

          return macro;

        }
      }


      //If control reaches here it means that no macro exists with given path.
      throw ExceptionFactory.CreateMacroNotFoundException("Macro " + macroPath + " not found: ");

    }




    //This method registers the new macro with the macro engine.

    //It also notifies the subscriber of this event about addition of new macro.

    public void AddMacro(MacroObject macro)

    {

      // The macro is registered before its triggers, and subscribers are told only after all three
      // trigger registries have it.
      _macroRegistry.AddNewMacro(macro);

      _keyTriggerRegistry.AddNewMacroTriggers(macro);

      _windowTriggerRegistry.AddNewMacroTriggers(macro);

      _scheduleTriggerRegistry.AddNewMacroTriggers(macro);



      //Notify all the subscribers that we have successfully added a new macro.

      if (_addNewMacroEventSubscribers != null)

      {

        MacroMessageEventArgs mre = new MacroMessageEventArgs(MacroMessageEventArgs.MessageType.ADD_NEW_MACRO, -1, macro.Folder, macro.Name);

        _addNewMacroEventSubscribers(mre);

      }

    }




    //This method de-registers the macro with the macro engine.

    //It also notifies the subscriber(s) of this event about deletion of the macro.

    public void DeleteMacro(MacroRepository rep, string folder, string name)

    {

      MacroObject macro = _macroRegistry.GetMacro(rep,folder,name);


      // A running macro cannot be deleted; the check comes before any registry is touched, so a
      // refusal changes nothing.
      if (macro.ExecutingThreadCount > 0)
      {

        throw ExceptionFactory.CreateMacroRunningException("Macro " + name +  " is being run. Cannot delete a running macro: Macro Delete");

      }


      _keyTriggerRegistry.DeleteMacroTriggers(new ResourceLocation(rep, folder, name));

      _windowTriggerRegistry.DeleteMacroTriggers(new ResourceLocation(rep, folder, name));

      _scheduleTriggerRegistry.DeleteMacroTriggers(new ResourceLocation(rep, folder, name));

      _macroRegistry.DeleteMacro(rep,folder,name);


      // The file is deleted only after every in-memory registration is gone.
      rep.DeleteMacroFile(folder, name);


      //Notify macro deletion to all subscribers.

      if (_deleteMacroEventSubscribers != null)

      {

        MacroMessageEventArgs mde = new MacroMessageEventArgs(MacroMessageEventArgs.MessageType.DELETE_MACRO, -1, folder, name);

        _deleteMacroEventSubscribers(mde);

      }

    }



    public bool MacroExists(IMacroRepository rep, string folder, string name)

    {

      return _macroRegistry.MacroExists(rep, folder, name);

    }



    //This method renames the macro file.

    public void RenameMacro(MacroObject macro,string newName)

    {

      // "If all are same doing nothing" case is dealt with here. So we don't need to deal with it later.

      if ((macro.Name).Equals(newName, StringComparison.CurrentCultureIgnoreCase))

      {

        // A case-only change counts as the same name and does nothing, which matches the
        // case-insensitive name check below.
        return;

      }



      string previousMacroName = macro.Name;

      IMacroUri previousMacroUri = new ResourceLocation(macro.Repository,macro.Folder,macro.Name);


      //Check if the new name is already taken.
      if (MacroExists(macro.Repository, macro.Folder, newName))
      {
        throw ExceptionFactory.CreateMacroAlreadyExistsException("Another macro by name '" + newName + "' already exists on the source repository. Please enter different name: ");
      }


      // The new file is saved before triggers and subscribers are updated, and the old file is
      // deleted last, so a failure on the way leaves the old file in place.
      macro.Name = newName;

      macro.Save();


      UpdateMacroTriggers(macro, previousMacroUri);


      //Notify macro rename to all subscribers.
      if (_renameMacroEventSubscribers != null)
      {
        MacroMessageEventArgs rme = new MacroMessageEventArgs(MacroMessageEventArgs.MessageType.RENAME_MACRO, -1, macro.Folder, macro.Name);
        // A rename never changes the folder, so the old folder is the current one.
        rme.OldFolder = macro.Folder;
        rme.OldName   = previousMacroName;

        _renameMacroEventSubscribers(rme);
      }



      //Delete the old macro file.
      macro.Repository.DeleteMacroFile(macro.Folder, previousMacroName);
    }

    #endregion MacroRepLocalOperation



    #region MainOperation

    public IStepFactory StepFactory
    {
      get
      {
        return _stepFactory;
      }
    }

    #endregion MainOperation



    #region Accessors

    //This method adds a repository to the connected repositories and registers its triggers.
    public void AddRepository(MacroRepository rep)
    {
      _allConnectedRepos.Add(rep);

      AddRepositoryTriggers(rep);
    }



    //This method returns the non persistent 'PRIMARY MACRO REPOSITORY'.

    //PRIMARY MACRO REPOSITORY is the repository where a new macro will be saved.
    public MacroRepository GetCurrentRepository()
    {
      return _writeRepository;
    }


    //This method sets the non persistent 'PRIMARY MACRO REPOSITORY'.

    //The repository has to be one of the connected repositories.
    public void SetCurrentRepository(MacroRepository rep)
    {
      // Only a repository already added through AddRepository can become the write repository.
      if (!_allConnectedRepos.Contains(rep))
      {
        throw ExceptionFactory.CreateRepositoryException(StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝᒉᓛᓎᓙᓘᓜᓒᓝᓘᓛᓢᒉᓒᓜᒉᓗᓘᓝᒉᓒᓗᓌᓕᓞᓍᓎᓍᒉᓒᓗᒉᓝᓑᓎᒉᓛᓎᓙᓘᓜᓒᓝᓘᓛᓢᒉᓕᓒᓜᓝᒊ"));
      }

      _writeRepository = rep;
    }


    //This method returns the list of connected source repositories amongst which macros are stored.
    public List<MacroRepository> GetAllConnectedRepositories()
    {
      // This returns the live list, not a copy, so a caller's changes go straight into the
      // engine's state.
      return _allConnectedRepos;
    }


    public uint GetHookMessageId()
    {
      return _hookMessageId;
    }

    public void SetHookMessageId(uint hookMessageId)
    {
      _hookMessageId = hookMessageId;
    }

    #endregion Accessors


    #region TriggerOperations

    public void UpdateMacroTriggers(IMacro macroObject, IMacroUri previousMacroUri)
    {
      _keyTriggerRegistry.UpdateMacroTriggers(macroObject, previousMacroUri);
      _windowTriggerRegistry.UpdateMacroTriggers(macroObject, previousMacroUri);
      _scheduleTriggerRegistry.UpdateMacroTriggers(macroObject, previousMacroUri);
    }

    #endregion TriggerOperations



    #region MacroExecution

    public void StopAllRunningMacros()
    {
      // Only macros with running threads are stopped; an error on one macro does not stop the
      // loop.
      foreach(MacroObject macro in GetAllMacros())
      {
        if (macro.ExecutingThreadCount > 0)
        {
          try
          {
            macro.StopExecution(true, 0);
          }
          catch
          {
          }
        }
      }
    }


    public void AbortAllRunningMacros()
    {
      foreach (MacroObject macro in GetAllMacros())
      {
        if (macro.ExecutingThreadCount > 0)
        {
          try
          {
            macro.AbortExecution(true, 0);
          }
          catch
          {
          }
        }
      }
    }


    public void SuspendAllRunningMacros()
    {
      foreach (MacroObject macro in GetAllMacros())
      {
        if (macro.ExecutingThreadCount > 0)
        {
          try
          {
            macro.SuspendExecution(true, 0);
          }
          catch
          {
          }
        }
      }
    }


    public void ResumeAllPausedMacros()
    {
      foreach (MacroObject macro in GetAllMacros())
      {
        // Resume looks at threads waiting to resume, not running ones, because paused macros are
        // the target here.
        if (macro.SuspendPendingThreadCount > 0)
        {
          try
          {
            macro.ResumeExecution(true, 0);
          }
          catch
          {
          }
        }
      }
    }


    /// <summary>
    /// Executes a macro with zero (0) command line arguments.
    /// </summary>
    /// <param name="macroUri"></param>
    public void ExecuteMacro(IMacroUri macroUri)
    {
      MacroObject macro = GetMacro(macroUri.Repository, macroUri.Folder, macroUri.Name);
      macro.Execute();
    }


    /// <summary>
    /// Executes a macro with 'args.Count' number of command line arguments.
    /// </summary>
    /// <param name="macroUri"></param>
    /// <param name="args">Macro Arguments</param>
    public void ExecuteMacro(IMacroUri macroUri, IKeyboardState args)
    {
      MacroObject macro = GetMacro(macroUri.Repository, macroUri.Folder, macroUri.Name);
      macro.Execute(args);
    }


    #endregion MacroExecution


    
  }
