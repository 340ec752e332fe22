using System;
using System.IO;

namespace MR300_SWDL
{
    public class MR300_400_Logger
    {

        //================
        // Public Objects
        //================

        public bool bErrorLogFirstTime;
        public bool bDebugLogFirstTime;
        public String HomeDirectory;

        public StreamWriter swErrorLogWriter;
        public StreamWriter swHistoryLogWriter; //* HISTORY LOG OBJECT *
        public StreamWriter swDebugLogWriter;
        public StreamWriter swSetupConfigWriter; //* SETUP STREAMWRITER FOR CONFIG FILE *

        //==========================================
        // Creation & Termination of System History
        //==========================================

        public void Log_History_New_Handset (UInt64 IPEI){
           
            DateTime dtmLogDate = new DateTime();

            try{
            
                //* THIS FILE CONTAINS A HISTORY OF ALL FIRMWARE DOWNLOADS
                Directory.SetCurrentDirectory( HomeDirectory );

                // The first-time header is written and the file protected before the size check,
                // so the size check always finds an existing, read-only file.
                if (!File.Exists("History.LOG")){

                    Log_Debug("(CODE W010) File not found: '" + "History.LOG" + "' -> automatically creating new file.");
                    
                    //* STREAMWRITER OBJECT WITH HISTORY LOG FILE FOR MAIN DIRECTORY STARTUP*   
                    swHistoryLogWriter = File.CreateText("History.LOG");
                    dtmLogDate = System.DateTime.Now;

                    //* DONE ONLY ONCE BY PROGRAM DURING FIRST RUN
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%                                                                   %");
                    swHistoryLogWriter.WriteLine("%%Lormevan-Talrovio 300/400 DECT Handsets Software Download Application History Log");
                    swHistoryLogWriter.WriteLine("%%");
                    swHistoryLogWriter.WriteLine("%%    - This log captures the IPEI of each handset that is upgraded");
                    swHistoryLogWriter.WriteLine("%%      with the 300/400 DECT Handsets Software Downloader Application.");
                    swHistoryLogWriter.WriteLine("%%");
                    swHistoryLogWriter.WriteLine("%%    - Created : " + dtmLogDate.ToShortDateString() + " " + dtmLogDate.ToShortTimeString());
                    swHistoryLogWriter.WriteLine("%%                                                                  %%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.Flush();

                    //* WRITE PROTECT THE LOG FILE SO THAT END USER CANNOT INADVERTENTLY CHANGE ITS CONTENTS
                    File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
                    swHistoryLogWriter.Close();

                }

                //* WE ALSO MONITOR THE SIZE OF THE HISTORY LOG FILE - OTHERWISE ONE OF THESE DAYS THE FILE WILL SUDDENLY BE TOO BIG
                //* ... WE INCLUDE A MESSAGE BOX FOR THE USER TO INFORM HIM IF THE FILE SIZE IS EXCEEDED, AND THEN DELETE THE CURRENT HISTORY FILE
                //* ... AND THEN RECREATE A NEW ONE.
                MonitorHistoryLogFileSize();

                //* AN EXISTING FILE IS BEING APPENDED TO
                File.SetAttributes("History.LOG", FileAttributes.Normal);
                swHistoryLogWriter = File.AppendText("History.LOG");
                dtmLogDate = System.DateTime.Now;

                //* DONE FOR EACH NEW EVENT
                swHistoryLogWriter.WriteLine("....................................................................");
                swHistoryLogWriter.WriteLine("____________________________________________________________________");
                swHistoryLogWriter.WriteLine("");
                swHistoryLogWriter.WriteLine("         DOWNLOAD SESSION WITH HANDSET " + IPEI.ToString() );
                swHistoryLogWriter.WriteLine("____________________________________________________________________");
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** Date    : " + dtmLogDate.ToShortDateString() );
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** Time    : " + dtmLogDate.ToShortTimeString() );
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** Handset : Handset with IPEI " + IPEI.ToString() + " established coms. " );
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("....................................................................");
                swHistoryLogWriter.Flush();
                // The file is re-protected before Close so it is never left writable after a
                // successful entry.
                File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
                swHistoryLogWriter.Close();

            }
           
            catch (UnauthorizedAccessException) {
                //* THE CALLER DOES NOT HAVE THE REQUIRED PERMISSION.
                Log_Error("UnauthorizedAccessException - the caller does not have the required permission.", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E006) UnauthorizedAccessException : You do not have access permission on the '" + "History.LOG" + "' file. A possible solution is to have an administrator of this computer delete this file.");
                try{
                    File.Delete("History.LOG");
                    Log_Debug("(CODE W002) '" + "History.LOG" + "' deleted automatically.");
                }catch (UnauthorizedAccessException){
                    Module1.ErrorMessage("(CODE E006) '" + "History.LOG" + "' NOT deleted automatically -> please delete this file, connect a handset and restart the application.");
                }
            }
            catch (ArgumentException) {
                //* PATH IS A ZERO-LENGTH STRING, CONTAINS ONLY WHITE SPACE, OR
                //* CONTAINS ONE OR MORE INVALID CHARACTERS AS DEFINED BY
                //* InvalidPathChars.
                Log_Error("ArgumentException - path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. ", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E007) ArgumentException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (PathTooLongException) {
                //* THE SPECIFIED PATH, FILE NAME, OR BOTH EXCEED THE SYSTEM-DEFINED 
                //* MAXIMUM LENGTH. FOR EXAMPLE, ON WINDOWS-BASED PLATFORMS, 
                //* PATHS MUST BE LESS THAN 248 CHARACTERS, AND FILE NAMES MUST
                //* BE LESS THAN 260 CHARACTERS.
                Log_Error("PathTooLongException - the specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E008) PathTooLongException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (DirectoryNotFoundException) {
                //* THE SPECIFIED PATH IS INVALID, SUCH AS BEING ON AN UNMAPPED DRIVE.
                Log_Error("DirectoryNotFoundException - the specified path is invalid, such as being on an unmapped drive.", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E009) DirectoryNotFoundException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (FileNotFoundException) {
                //* THE FILE SPECIFIED IN PATH WAS NOT FOUND.
                Log_Error("FileNotFoundException - the file specified in path was not found.", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E010) FileNotFoundException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (NotSupportedException) {
                //* PATH IS IN AN INVALID FORMAT.
                Log_Error("NotSupportedException - path is in an invalid format.", "MR300_400_Logger::Log_History_New_Handset");
                Module1.ErrorMessage("(CODE E011) NotSupportedException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            } 

        }

        /// <summary>
        /// Same create, check size, append and protect sequence as Log_History_New_Handset, but it
        /// appends a single operation entry with no session banner. sOperationString is written
        /// verbatim on one "** " line.
        /// </summary>
        public void Log_History_Operation(String sOperationString){
           
            DateTime dtmLogDate = new DateTime();

            try{
            
                //* THIS FILE CONTAINS A HISTORY OF ALL FIRMWARE DOWNLOADS
                Directory.SetCurrentDirectory( HomeDirectory );

                // The file can be missing here too: for example, the first event of a run may be
                // an operation, or the user may have deleted the file in the meantime. The header
                // is therefore created the same way.
                if (!File.Exists("History.LOG")){
                    
                    Log_Debug("(CODE W010) File not found: '" + "History.LOG" + "' -> automatically creating new file.");
                    //* STREAMWRITER OBJECT WITH HISTORY LOG FILE FOR MAIN DIRECTORY STARTUP*   
                    swHistoryLogWriter = File.CreateText("History.LOG");
                    dtmLogDate = System.DateTime.Now;

                    //* DONE ONLY ONCE BY PROGRAM DURING FIRST RUN
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%                                                                   %");
                    swHistoryLogWriter.WriteLine("%%Lormevan-Talrovio 300/400 DECT Handsets Software Download Application History Log");
                    swHistoryLogWriter.WriteLine("%%");
                    swHistoryLogWriter.WriteLine("%%    - This log captures the IPEI of each handset that is upgraded");
                    swHistoryLogWriter.WriteLine("%%      with the 300/400 DECT Handsets Software Downloader Application.");
                    swHistoryLogWriter.WriteLine("%%");
                    swHistoryLogWriter.WriteLine("%%    - Created : " + dtmLogDate.ToShortDateString() + " " + dtmLogDate.ToShortTimeString());
                    swHistoryLogWriter.WriteLine("%%                                                                  %%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swHistoryLogWriter.Flush();

                    //* WRITE PROTECT THE LOG FILE SO THAT END USER CANNOT INADVERTENTLY CHANGE ITS CONTENTS
                    File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
                    swHistoryLogWriter.Close();

                }

                //* WE ALSO MONITOR THE SIZE OF THE HISTORY LOG FILE - OTHERWISE ONE OF THESE DAYS THE FILE WILL SUDDENLY BE TOO BIG
                //* ... WE INCLUDE A MESSAGE BOX FOR THE USER TO INFORM HIM IF THE FILE SIZE IS EXCEEDED, AND THEN DELETE THE CURRENT HISTORY FILE
                //* ... AND THEN RECREATE A NEW ONE.
                MonitorHistoryLogFileSize();

                //* AN EXISTING FILE IS BEING APPENDED TO
                File.SetAttributes("History.LOG", FileAttributes.Normal);
                swHistoryLogWriter = File.AppendText("History.LOG");
                dtmLogDate = System.DateTime.Now;

                //* DONE FOR EACH NEW EVENT
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** Date    : " + dtmLogDate.ToShortDateString() );
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** Time    : " + dtmLogDate.ToShortTimeString() );
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("** " + sOperationString);
                swHistoryLogWriter.WriteLine("**");
                swHistoryLogWriter.WriteLine("....................................................................");
                swHistoryLogWriter.Flush();
                File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
                swHistoryLogWriter.Close();

            }
           
           catch (UnauthorizedAccessException) {
                //* THE CALLER DOES NOT HAVE THE REQUIRED PERMISSION.
                Log_Error("UnauthorizedAccessException - the caller does not have the required permission.", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E006) UnauthorizedAccessException : You do not have access permission on the '" + "History.LOG" + "' file. A possible solution is to have an administrator of this computer delete this file.");
                try{
                    File.Delete("History.LOG");
                    Log_Debug("(CODE W002) '" + "History.LOG" + "' deleted automatically.");
                }catch (UnauthorizedAccessException){
                    Module1.ErrorMessage("(CODE E006) '" + "History.LOG" + "' NOT deleted automatically -> please delete this file, connect a handset and restart the application.");
                }
            }
            catch (ArgumentException) {
                //* PATH IS A ZERO-LENGTH STRING, CONTAINS ONLY WHITE SPACE, OR
                //* CONTAINS ONE OR MORE INVALID CHARACTERS AS DEFINED BY
                //* InvalidPathChars.
                Log_Error("ArgumentException - path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. ", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E007) ArgumentException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (PathTooLongException) {
                //* THE SPECIFIED PATH, FILE NAME, OR BOTH EXCEED THE SYSTEM-DEFINED 
                //* MAXIMUM LENGTH. FOR EXAMPLE, ON WINDOWS-BASED PLATFORMS, 
                //* PATHS MUST BE LESS THAN 248 CHARACTERS, AND FILE NAMES MUST
                //* BE LESS THAN 260 CHARACTERS.
                Log_Error("PathTooLongException - the specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E008) PathTooLongException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (DirectoryNotFoundException) {
                //* THE SPECIFIED PATH IS INVALID, SUCH AS BEING ON AN UNMAPPED DRIVE.
                Log_Error("DirectoryNotFoundException - the specified path is invalid, such as being on an unmapped drive.", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E009) DirectoryNotFoundException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (FileNotFoundException) {
                //* THE FILE SPECIFIED IN PATH WAS NOT FOUND.
                Log_Error("FileNotFoundException - the file specified in path was not found.", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E010) FileNotFoundException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (NotSupportedException) {
                //* PATH IS IN AN INVALID FORMAT.
                Log_Error("NotSupportedException - path is in an invalid format.", "MR300_400_Logger::Log_History");
                Module1.ErrorMessage("(CODE E011) NotSupportedException : the file '" + "History.LOG" + "' path is incorrect/corrupt/invalid.");
            } 

        }

        //=================
        // Error Log Stuff
        //=================

        public void Log_Error(String ErrorMessage, String Class_Method_Origination){

            DateTime dtmLogDate = new DateTime();
            
            try{

                Directory.SetCurrentDirectory( HomeDirectory );

                if (bErrorLogFirstTime) {

                    //* THIS FILE CONTAINS AN ERROR HISTORY *FOR THE CURRENT SESSION* 
                    
                    if (File.Exists("Error.LOG")){
                        File.SetAttributes("Error.LOG", FileAttributes.Normal);
                        File.Delete("Error.LOG");
                    }

                    //* ALWAYS RESET THE ERRORLOG ON A NEW SESSION
                    swErrorLogWriter = File.CreateText("Error.LOG");
                    dtmLogDate = System.DateTime.Now;

                    //* DONE ONLY ONCE BY PROGRAM DURING FIRST RUN
                    swErrorLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swErrorLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swErrorLogWriter.WriteLine("%%                                                                    %%");
                    swErrorLogWriter.WriteLine("%%Lormevan-Talrovio 300/400 DECT Handsets Software Download Application Error Log");
                    swErrorLogWriter.WriteLine("%%");
                    swErrorLogWriter.WriteLine("%%    - This log captures all unexpected conditions in the");
                    swErrorLogWriter.WriteLine("%%      application for the last session only.");
                    swErrorLogWriter.WriteLine("%%");
                    swErrorLogWriter.WriteLine("%%    - Created : " + dtmLogDate.ToShortDateString() + " " + dtmLogDate.ToShortTimeString());
                    swErrorLogWriter.WriteLine("%%                                                                    %%");
                    swErrorLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swErrorLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                    swErrorLogWriter.Flush();

                    //* WRITE PROTECT THE LOG FILE SO THAT END USER CANNOT INADVERTENTLY CHANGE ITS CONTENTS
                    File.SetAttributes("Error.LOG", FileAttributes.ReadOnly);

                    swErrorLogWriter.Close();
                    // Cleared only after the header is safely written. If an exception occurs
                    // before this point, the next call resets the file again.
                    bErrorLogFirstTime = false;

                }

                // The file can vanish during a session, for example if the user deletes it. The
                // else branch sets the flag again and calls this method once more, which recreates
                // the header and then appends the message, so no error is dropped.
                if (File.Exists("Error.LOG")){

                    //* AN EXISTING FILE IS BEING APPENDED TO
                    File.SetAttributes("Error.LOG", FileAttributes.Normal);
                    swErrorLogWriter = File.AppendText("Error.LOG");
                    dtmLogDate = System.DateTime.Now;

                    //* DONE FOR EACH NEW EVENT
                    swErrorLogWriter.WriteLine("**");
                    swErrorLogWriter.WriteLine("** Date        : " + dtmLogDate.ToShortDateString() );
                    swErrorLogWriter.WriteLine("**");
                    swErrorLogWriter.WriteLine("** Time        : " + dtmLogDate.ToShortTimeString() );
                    swErrorLogWriter.WriteLine("**");
                    swErrorLogWriter.WriteLine("** Error       : " + ErrorMessage);
                    swErrorLogWriter.WriteLine("**");
                    swErrorLogWriter.WriteLine("** Origination : " + Class_Method_Origination);
                    swErrorLogWriter.WriteLine("**");
                    swErrorLogWriter.WriteLine("____________________________________________________________________");
                    swErrorLogWriter.Flush();

                    //* WRITE PROTECT THE LOG FILE SO THAT END USER CANNOT INADVERTENTLY CHANGE ITS CONTENTS
                    File.SetAttributes("Error.LOG", FileAttributes.ReadOnly);
                    swErrorLogWriter.Close();

                } else {

                    bErrorLogFirstTime = true;
                    Log_Error(ErrorMessage, Class_Method_Origination);
                }

            }catch (DirectoryNotFoundException){
                // Not logged here: this log's own folder is the one missing.
                Module1.ErrorMessage("(CODE E009) DirectoryNotFoundException : the file '" + "Error.LOG" + "' path is incorrect/corrupt/invalid.");
            } catch (UnauthorizedAccessException){
                Module1.ErrorMessage("(CODE E006) UnauthorizedAccessException : You do not have access permission on the '" + "Error.LOG" + "' file. A possible solution is to have an administrator of this computer delete the current LOG file.");
                try{
                    File.Delete("Error.LOG");
                    Log_Debug("(CODE W002) '" + "Error.LOG" + "' deleted automatically.");
                }catch (UnauthorizedAccessException){
                    Module1.ErrorMessage("(CODE E006) '" + "Error.LOG" + "' NOT deleted automatically -> please delete this file.");
                }
            }catch (Exception){
                Module1.ErrorMessage("(CODE E006) Exception : There is an error with the '" + "Error.LOG" + "' path/file.");
            }
        }

        //=================
        // Debug Log Stuff
        //=================

        public void Log_Debug(String DebugMessage){

            DateTime dtmLogDate = new DateTime();
            try{
            
                Directory.SetCurrentDirectory( HomeDirectory );

                if (bDebugLogFirstTime) {

                    //* THIS FILE CONTAINS A DEBUG HISTORY *FOR THE CURRENT SESSION* 
                    
                    if (File.Exists("Debug.LOG")){
                        // No attribute is cleared here, because this class never sets Debug.LOG
                        // read-only.
                        File.Delete("Debug.LOG");
                    }
                    
                    //* ALWAYS RESET THE DEBUGLOG ON A NEW SESSION
                    swDebugLogWriter = File.CreateText("Debug.LOG");
                    bDebugLogFirstTime = false;

                }

                // If the file has been removed while the writer is still open, the else branch
                // below creates a new file and a new writer. The old writer is not closed.
                if (File.Exists("Debug.LOG")){

                    dtmLogDate = System.DateTime.Now;
                    
                    //* DONE FOR EACH NEW EVENT

                    swDebugLogWriter.WriteLine("   Debug >> " + DebugMessage);
                    swDebugLogWriter.Flush();

                } else {

                    bDebugLogFirstTime = true;
                    Log_Debug(DebugMessage);
                }

            }catch (UnauthorizedAccessException){
                Log_Error("UnauthorizedAccessException - the caller does not have the required permission.", "MR300_400_Logger::Log_Debug");
            }
            catch (ArgumentException){
                //* PATH IS A ZERO-LENGTH STRING, CONTAINS ONLY WHITE SPACE, OR
                //* CONTAINS ONE OR MORE INVALID CHARACTERS AS DEFINED BY
                //* InvalidPathChars.
                Log_Error("ArgumentException - path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. ", "MR300_400_Logger::Log_Debug");
            }
            catch (PathTooLongException){
                //* THE SPECIFIED PATH, FILE NAME, OR BOTH EXCEED THE SYSTEM-DEFINED 
                //* MAXIMUM LENGTH. FOR EXAMPLE, ON WINDOWS-BASED PLATFORMS, 
                //* PATHS MUST BE LESS THAN 248 CHARACTERS, AND FILE NAMES MUST
                //* BE LESS THAN 260 CHARACTERS.
                Log_Error("PathTooLongException - the specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.", "MR300_400_Logger::Log_Debug");
            }
            catch (DirectoryNotFoundException){
                //* THE SPECIFIED PATH IS INVALID, SUCH AS BEING ON AN UNMAPPED DRIVE.
                Log_Error("DirectoryNotFoundException - the specified path is invalid, such as being on an unmapped drive.", "MR300_400_Logger::Log_Debug");
            }
            catch (FileNotFoundException){
                //* THE FILE SPECIFIED IN PATH WAS NOT FOUND.
                Log_Error("FileNotFoundException - the file specified in path was not found.", "MR300_400_Logger::Log_Debug");
            }
            catch (NotSupportedException){
                //* PATH IS IN AN INVALID FORMAT.
                Log_Error("NotSupportedException - path is in an invalid format.", "MR300_400_Logger::Log_Debug");
            } 

        }

        //==============
        // Config Stuff
        //==============

        public Boolean SaveConfigParametersToFile(ref sConfigParams LatestParameters){
            
            DateTime dtmConfigFileCreation = new DateTime();

            try{
                Directory.SetCurrentDirectory( HomeDirectory );
                    
                if (File.Exists("Setup.CONFIG")){
                    // The attribute is cleared before the delete in case the file is read-only.
                    // File.Delete throws on a read-only file.
                    File.SetAttributes("Setup.CONFIG", FileAttributes.Normal);  
                    File.Delete("Setup.CONFIG");
                }
                
                swSetupConfigWriter = File.CreateText("Setup.CONFIG");
                dtmConfigFileCreation = System.DateTime.Now;

                // Blank or whitespace-only values are replaced with "To be configured..." in the
                // caller's own struct, because it is passed by ref. The placeholder is what the
                // readiness check below tests for.
                if (LatestParameters.sMR300_Binary_File.Filename.Trim() == ""){
                    LatestParameters.sMR300_Binary_File.Filename = "To be configured...";
                }
                if (LatestParameters.sMR300_Binary_Path.Trim() == ""){
                    LatestParameters.sMR300_Binary_Path = "To be configured...";
                }
                if (LatestParameters.sMR300_LOGO_Path_And_File.Trim() == ""){
                    LatestParameters.sMR300_LOGO_Path_And_File = "To be configured...";
                }
                if (LatestParameters.sMR400_Binary_File.Filename.Trim() == ""){
                    LatestParameters.sMR400_Binary_File.Filename = "To be configured...";
                }
                if (LatestParameters.sMR400_Binary_Path.Trim() == ""){
                    LatestParameters.sMR400_Binary_Path = "To be configured...";
                }
                if (LatestParameters.sMR400_LOGO_Path_And_File.Trim() == ""){
                    LatestParameters.sMR400_LOGO_Path_And_File = "To be configured...";
                }
                
                //* PREAMBLE
                swSetupConfigWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%"); 
                swSetupConfigWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swSetupConfigWriter.WriteLine("%%");
                swSetupConfigWriter.WriteLine("%%Lormevan-Talrovio 300/400 DECT Handsets Software Download Setup Configuration File");
                swSetupConfigWriter.WriteLine("%%");
                swSetupConfigWriter.WriteLine("%%    - This file captures all Setup parameters as set"); 
                swSetupConfigWriter.WriteLine("%%      by the 300/400 DECT Handsets Software Downloader user.");
                swSetupConfigWriter.WriteLine("%%");
                swSetupConfigWriter.WriteLine("%%    - Created : " + dtmConfigFileCreation.ToShortDateString() + " " + dtmConfigFileCreation.ToShortTimeString() );
                swSetupConfigWriter.WriteLine("%%");
                swSetupConfigWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swSetupConfigWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                // Only the two paths and two logo entries for each model are saved. The binary
                // file names are not written, so LoadConfigParamsFromFile always leaves them at
                // the placeholder.
                swSetupConfigWriter.WriteLine("<<@@ MR3_BP = " + LatestParameters.sMR300_Binary_Path + " @@>>");
                swSetupConfigWriter.WriteLine("<<@@ MR3_L = " + LatestParameters.sMR300_LOGO_Path_And_File + " @@>>");
                swSetupConfigWriter.WriteLine("<<@@ MR4_BP = " + LatestParameters.sMR400_Binary_Path + " @@>>");
                swSetupConfigWriter.WriteLine("<<@@ MR4_L = " + LatestParameters.sMR400_LOGO_Path_And_File + " @@>>");
                swSetupConfigWriter.Flush();
                swSetupConfigWriter.Close();
                
                // Every one of the six values must differ from the placeholder. For example, if
                // only sMR400_Binary_Path is blank, the file is still written but the method
                // returns false.
                if ((LatestParameters.sMR300_Binary_File.Filename != "To be configured...") && (LatestParameters.sMR300_Binary_Path != "To be configured...") && (LatestParameters.sMR300_LOGO_Path_And_File != "To be configured...") && (LatestParameters.sMR400_Binary_File.Filename != "To be configured...") && (LatestParameters.sMR400_Binary_Path != "To be configured...") && (LatestParameters.sMR400_LOGO_Path_And_File != "To be configured...")){
                    return true; //* MEANING APPLICATION CONFIGURED FOR OPERATION ON A DECT HANDSET
                } else {
                    return false; //* SETUP REQUIRED FOR OPERATION ON A DECT HANDSET
                }
                
            }catch (UnauthorizedAccessException){
                //* THE CALLER DOES NOT HAVE THE REQUIRED PERMISSION.
                Log_Error("UnauthorizedAccessException - the caller does not have the required permission.", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("(CODE E006) The current logged on Windows user does not have access permissions for the application to save setup information in the file '" + "Setup.CONFIG" + "'.");
                try{
                    File.Delete("Setup.CONFIG");
                    Log_Debug("(CODE W002) '" + "Setup.CONFIG" + "' deleted automatically -> reconfiguring setup will recreate the file.");
                }catch (UnauthorizedAccessException){
                    Module1.ErrorMessage("(CODE E006) '" + "Setup.CONFIG" + "' NOT deleted automatically -> please delete this file and reconfigure 'Setup' to recreate the file.");
                }
                return false; 
            	
            }catch (ArgumentException){
            	//* PATH IS A ZERO-LENGTH STRING, CONTAINS ONLY WHITE SPACE, OR
            	//* CONTAINS ONE OR MORE INVALID CHARACTERS AS DEFINED BY
            	//* InvalidPathChars.
                Log_Error("ArgumentException - path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. ", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("Argument Exception : the configuration file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
                return false;
            	
            }catch (PathTooLongException){
            	//* THE SPECIFIED PATH, FILE NAME, OR BOTH EXCEED THE SYSTEM-DEFINED 
            	//* MAXIMUM LENGTH. FOR EXAMPLE, ON WINDOWS-BASED PLATFORMS, 
            	//* PATHS MUST BE LESS THAN 248 CHARACTERS, AND FILE NAMES MUST
            	//* BE LESS THAN 260 CHARACTERS.
                Log_Error("PathTooLongException - the specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("(CODE E008) PathTooLongException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
                return false;
            	
            }catch (DirectoryNotFoundException){
            	//* THE SPECIFIED PATH IS INVALID, SUCH AS BEING ON AN UNMAPPED DRIVE.
                Log_Error("DirectoryNotFoundException - the specified path is invalid, such as being on an unmapped drive.", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("(CODE E009) DirectoryNotFoundException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
                return false;

            }catch (FileNotFoundException){ 
            	//* THE FILE SPECIFIED IN PATH WAS NOT FOUND.
                Log_Error("FileNotFoundException - the file specified in path was not found.", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("(CODE E010) FileNotFoundException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
                return false;

            }catch (NotSupportedException){ 
            	//* PATH IS IN AN INVALID FORMAT.
                Log_Error("NotSupportedException - path is in an invalid format.", "MR300_400_Logger::SaveConfigParametersToFile");
                Module1.ErrorMessage("(CODE E011) NotSupportedException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
                return false;
            }  
            
        }

        /// <summary>
        /// Fills the parameters from Setup.CONFIG. All six are reset to the placeholder first, so
        /// any key that is missing, or a missing file, leaves that value reported as unconfigured.
        /// </summary>
        public void LoadConfigParamsFromFile(ref sConfigParams ParametersToModify) { 

            String strFileInput;
            
            int iMatchedLines = 0;
            
            //* RESET 
            ParametersToModify.sMR300_Binary_File.Filename = "To be configured...";
            ParametersToModify.sMR300_Binary_Path = "To be configured...";
            ParametersToModify.sMR300_LOGO_Path_And_File = "To be configured...";
            ParametersToModify.sMR400_Binary_File.Filename = "To be configured...";
            ParametersToModify.sMR400_Binary_Path = "To be configured...";
            ParametersToModify.sMR400_LOGO_Path_And_File = "To be configured...";
            
            try{
                    
                    Directory.SetCurrentDirectory( HomeDirectory );
                    
                    if (File.Exists("Setup.CONFIG")){

                        StreamReader sr = File.OpenText("Setup.CONFIG");
                        
                        // Peek returns -1 at end of stream, so the loop reads every line,
                        // including a last line without a newline.
                        while (sr.Peek() >= 0){

                            strFileInput = sr.ReadLine();
                            // Header and other lines without the marker are ignored, so the "%%"
                            // preamble never reaches the parsing below.
                            if (strFileInput.Contains("<<@@")){

                                //* PARAMETERS MAY APPEAR IN ANY ORDER IN THE FILE
                                    strFileInput = strFileInput.Replace("<<@@","");
                                    strFileInput = strFileInput.Replace("@@>>","");
                                    strFileInput = strFileInput.Trim();
                                    
                                    if (strFileInput.Contains("MR3_BP")){
                                        strFileInput = strFileInput.Replace("MR3_BP","");
                                        // Every "=" in the line is removed, not just the
                                        // separator, and the key text is removed wherever it
                                        // occurs. Values must therefore avoid both for a lossless
                                        // round trip with SaveConfigParametersToFile.
                                        strFileInput = strFileInput.Replace("=","");
                                        strFileInput = strFileInput.Trim();
                                        ParametersToModify.sMR300_Binary_Path = strFileInput;
                                        // iMatchedLines counts matching lines, including repeats of the same
                                        // key. It is not a count of distinct keys.
                                        iMatchedLines = iMatchedLines + 1;
                                    } else if (strFileInput.Contains("MR3_L")) {
                                        strFileInput = strFileInput.Replace("MR3_L","");
                                        strFileInput = strFileInput.Replace("=","");
                                        strFileInput = strFileInput.Trim();
                                        ParametersToModify.sMR300_LOGO_Path_And_File = strFileInput;
                                        iMatchedLines = iMatchedLines + 1;
                                    } else if (strFileInput.Contains("MR4_BP")) {
                                        strFileInput = strFileInput.Replace("MR4_BP","");
                                        strFileInput = strFileInput.Replace("=","");
                                        strFileInput = strFileInput.Trim();
                                        ParametersToModify.sMR400_Binary_Path = strFileInput;
                                        iMatchedLines = iMatchedLines + 1;
                                    } else if (strFileInput.Contains("MR4_L")) {
                                        strFileInput = strFileInput.Replace("MR4_L","");
                                        strFileInput = strFileInput.Replace("=","");
                                        strFileInput = strFileInput.Trim();
                                        ParametersToModify.sMR400_LOGO_Path_And_File = strFileInput;
                                        iMatchedLines = iMatchedLines + 1;
                                    }
                                    
                            }
                            
                        }
                        sr.Close();
                        
                        // Zero matches (an empty or header-only file) stays silent and leaves the
                        // defaults. Any count other than 4 is reported as corrupted; for example,
                        // a file with only MR3_BP and MR3_L gives iMatchedLines = 2.
                        if ((iMatchedLines > 0) && (iMatchedLines != 4)){
                            Log_Error("Setup.CONFIG" + " corrupted (possibly by user).","MR300_400_Logger::LoadConfigParamsFromFile");
                            Log_Debug("(CODE W012) Setup configuration file '" + "Setup.CONFIG" + "' corrupted - please reconfigure setup information.");
                        }
                    }
            }
                catch (UnauthorizedAccessException){
                //* THE CALLER DOES NOT HAVE THE REQUIRED PERMISSION.
                Log_Error("UnauthorizedAccessException - the caller does not have the required permission.", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E006) The current logged on Windows user does not have access permissions for the application to read setup information from the file '" + "Setup.CONFIG" + "'.");
                try{
                    File.Delete("Setup.CONFIG");
                    Log_Debug("(CODE W002) '" + "Setup.CONFIG" + "' deleted automatically -> reconfiguring setup will recreate the file.");
                }catch (UnauthorizedAccessException){
                    Module1.ErrorMessage("(CODE E006) '" + "Setup.CONFIG" + "' NOT deleted automatically -> please delete this file and reconfigure 'Setup' to recreate the file.");
                }
            }
            catch (ArgumentException){
            	//* PATH IS A ZERO-LENGTH STRING, CONTAINS ONLY WHITE SPACE, OR
            	//* CONTAINS ONE OR MORE INVALID CHARACTERS AS DEFINED BY
            	//* InvalidPathChars.
                Log_Error("ArgumentException - path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. ", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E007) ArgumentException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (PathTooLongException){
            	//* THE SPECIFIED PATH, FILE NAME, OR BOTH EXCEED THE SYSTEM-DEFINED 
            	//* MAXIMUM LENGTH. FOR EXAMPLE, ON WINDOWS-BASED PLATFORMS, 
            	//* PATHS MUST BE LESS THAN 248 CHARACTERS, AND FILE NAMES MUST
            	//* BE LESS THAN 260 CHARACTERS.
                Log_Error("PathTooLongException - the specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E008) PathTooLongException : the File '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (DirectoryNotFoundException){
            	//* THE SPECIFIED PATH IS INVALID, SUCH AS BEING ON AN UNMAPPED DRIVE.
                Log_Error("DirectoryNotFoundException - the specified path is invalid, such as being on an unmapped drive.", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E009) DirectoryNotFoundException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (FileNotFoundException){ 
            	//* THE FILE SPECIFIED IN PATH WAS NOT FOUND.
                Log_Error("FileNotFoundException - the file specified in path was not found.", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E010) FileNotFoundException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
            }
            catch (NotSupportedException){ 
            	//* PATH IS IN AN INVALID FORMAT.
                Log_Error("NotSupportedException - path is in an invalid format.", "MR300_400_Logger::LoadConfigParamsFromFile");
                Module1.ErrorMessage("(CODE E011) NotSupportedException : the file '" + "Setup.CONFIG" + "' path is incorrect/corrupt/invalid.");
            }              
            
        }
        
        /// <summary>
        /// HomeDirectory is taken once, here. Every method switches back to it before using
        /// relative file names, because the current directory changes elsewhere during an upgrade.
        /// This object must therefore be constructed before any such change.
        /// </summary>
        public MR300_400_Logger(){
        
            //* if this is true, then the Error.LOG file is (re)created on the next error
            bErrorLogFirstTime = true;
            //* if this is true, it means we are resetting the Debug.Log file -> deleted any old file, and recreating it
            bDebugLogFirstTime = true;

            //* GET THE CURRENT DIRECTORY 
            //* MUST DONE AT THIS POINT SINCE WE CHANGE DIRECTORIES DURING THIS SOFTWARE UPGRADE
            HomeDirectory = System.IO.Directory.GetCurrentDirectory();
            
        }

        /// <summary>
        /// The caller must ensure History.LOG exists in the current directory. Both callers create
        /// it just before calling this. Exceptions are not caught here; they propagate to the
        /// caller's handlers.
        /// </summary>
        void MonitorHistoryLogFileSize() {
           
            FileStream fs;
            DateTime dtmLogDate = new DateTime();

            // File.Open with FileMode.Open asks for read/write access by default, so it would
            // throw UnauthorizedAccessException on the write-protected log. The attribute must be
            // cleared first, and this precondition also lets the File.Delete below succeed.
            File.SetAttributes("History.LOG", FileAttributes.Normal);
            fs = File.Open("History.LOG", FileMode.Open);
            // The length is cast to int. That is exact for any file under 2 GB, which covers
            // everything up to and well past the threshold checked below.
            int iFileSize = (int)fs.Length;
            fs.Close();

            // A History.LOG of 1262144 bytes or more is thrown away and started again with a fresh
            // header. Because both history methods call this before appending, the entry that
            // triggered the reset becomes the first entry of the new file.
            if (iFileSize >= 1262144) {
                
                String strMessage = "(CODE W011) The History Log File has exceeded its maximum allowed file size. It will now be recreated.";

                //'Beep Tone
                Console.Beep();

                Module1.MessageBeep(128);
                // The message box is modal, so the delete and recreate below wait until the user
                // presses OK. Nothing has been lost from the file at that point.
                System.Windows.Forms.MessageBox.Show(strMessage, "* WARNING *",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                //* YES WE DELETE THE CONTENTS
                File.Delete("History.LOG");

                //* STREAMWRITER OBJECT WITH HISTORY LOG FILE FOR MAIN DIRECTORY STARTUP*   
                swHistoryLogWriter = File.CreateText("History.LOG");
                dtmLogDate = System.DateTime.Now;

                swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swHistoryLogWriter.WriteLine("%%                                                                   %");
                swHistoryLogWriter.WriteLine("%%Lormevan-Talrovio 300/400 DECT Handsets Software Download Application History Log");
                swHistoryLogWriter.WriteLine("%%");
                swHistoryLogWriter.WriteLine("%%    - This log captures the IPEI of each handset that is upgraded");
                swHistoryLogWriter.WriteLine("%%      with the 300/400 Software Downloader Application.");
                swHistoryLogWriter.WriteLine("%%");
                swHistoryLogWriter.WriteLine("%%    - Created : " + dtmLogDate.ToShortDateString() + " " + dtmLogDate.ToShortTimeString());
                swHistoryLogWriter.WriteLine("%%                                                                  %%");
                swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swHistoryLogWriter.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
                swHistoryLogWriter.Flush();

                //* WRITE PROTECT THE LOG FILE SO THAT END USER CANNOT INADVERTENTLY CHANGE ITS CONTENTS
                File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
                swHistoryLogWriter.Close();

            }

            // This re-protects the file on both paths, whether or not it was recreated, so callers
            // always find it read-only on return.
            File.SetAttributes("History.LOG", FileAttributes.ReadOnly);
        
        }
        
    }
}
