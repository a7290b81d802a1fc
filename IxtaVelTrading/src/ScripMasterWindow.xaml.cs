/*
 * Starts one scrip master download per segment in User.AllowedSegments and counts the completion
 * callbacks until all have reported, then raises ScripMaster.InvokeSMDownloadComplete. There are
 * two entry paths: the Loaded event runs LoadScripsBySegmentId, which also lists most segments in
 * lbSegments and closes the window when done, while LoadScripMaster, called directly, fills no
 * list and posts an online response message instead of closing. Both paths share objlstSegments
 * and nCounter, and completion is judged by comparing the counter with the segment list's Count.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Trading;
using IxtaVel.Common;
using C1.Silverlight;

namespace IxtaVel.Trading
{
    /// <summary>
    /// To Show scrip master progress
    /// </summary>
    public partial class ScripMasterWindow : C1.Silverlight.C1Window
    {
        public delegate void MainPageEventHandler();
        /// <summary>
        /// Set as the window's DataContext on first load; the per-segment objects created in the
        /// loops are separate locals with the same name.
        /// </summary>
        private ScripMaster objScripMaster = null;
        /// <summary>
        /// Segment id strings taken from User.AllowedSegments; its Count is the number of callbacks
        /// needed before completion is signalled.
        /// </summary>
        private List<string> objlstSegments = null;
        /// <summary>
        /// Incremented by either download callback; it starts at zero for each window instance.
        /// </summary>
        private int nCounter = 0;
        /// <summary>
        /// Loaded can fire again, for example when the window is re-shown, and this flag keeps the
        /// downloads from being started a second time.
        /// </summary>
        private bool bLoaded=false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetValidation">target UI element</param>
        /// <param name="winWidth">Width of window</param>
        /// <param name="winHeight">Height of window</param>
        public ScripMasterWindow(UIElement targetValidation, double winWidth, double winHeight)        
        {
            try
            {
                InitializeComponent();

				this.Width = winWidth;
				this.Height = winHeight;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "ScripMasterWindow", ex);
            }
        }

        /// <summary>
        /// Loads the scrip master
        /// </summary>
        private void C1Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first Loaded event creates the data context and starts the downloads.
                if(!bLoaded)
                {
                    bLoaded = true;
                    objScripMaster = new ScripMaster();
                    this.DataContext = objScripMaster;
                    LoadScripsBySegmentId();
                }                
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "C1Window_Loaded", ex);
            }
        }

        /// <summary>
        /// Call to load scrips in scripmaster
        /// </summary>
        private void LoadScripsBySegmentId()
        {
            try
            {
                objlstSegments = IxtaVel.Common.User.AllowedSegments;
                // The list box is emptied before the loop fills it with the listed segments.
                lbSegments.Items.Clear();
                foreach(string item in objlstSegments)
                {
                    ScripMaster objScripMaster = new ScripMaster();
                    // Convert.ToInt32 throws on a non-numeric segment string. The catch below then
                    // logs it, and the segments after it in the list are not started.
                    objScripMaster.MappedMarketSegmentId = Convert.ToInt32(item);
                    objScripMaster.evtDownloadCounthandler += new ScripMaster.DownloadCountHandler(objScripMaster_evtDownloadCounthandler);                 
                    // The id passed to LoadScrips is MarketSegmentId, read after
                    // MappedMarketSegmentId has been set on the same object.
                    objScripMaster.LoadScrips(objScripMaster.MarketSegmentId.ToString());

                    // Segments whose MarketSegmentId is in this fixed set still download and
                    // report completion, but they are not shown in the list box.
                    if(objScripMaster.MarketSegmentId != 6 && objScripMaster.MarketSegmentId != 8 && objScripMaster.MarketSegmentId != 10 && objScripMaster.MarketSegmentId != 12 && objScripMaster.MarketSegmentId != 14 && objScripMaster.MarketSegmentId != 39 && objScripMaster.MarketSegmentId != 22 && objScripMaster.MarketSegmentId != 26 && objScripMaster.MarketSegmentId != 20 && objScripMaster.MarketSegmentId != 28)
                        AddScripItem(objScripMaster);
                }
            }
            catch(Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "LoadScripsBySegmentId", ex);
            }
        }

        /// <summary>
        /// Scripmaster download eventhandler
        /// </summary>
        private void objScripMaster_evtDownloadCounthandler()
        {
            try
            {
                nCounter++;
                // Every started segment counts, whether or not it is listed. For example, with
                // three allowed segments, the third callback makes nCounter equal 3 and triggers
                // completion.
                if (nCounter == objlstSegments.Count)
                {
                    // Completion is signalled before the window is closed, so listeners are
                    // notified even though the window goes away.
                    ScripMaster.InvokeSMDownloadComplete();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "objScripMaster_evtDownloadCounthandler", ex);
            }
        }

        /// <summary>
        /// Add to scripmaster list
        /// </summary>
        /// <param name="objScripMaster">Required scripmaster object</param>
        private void AddScripItem(ScripMaster objScripMaster)
        {
            try
            {
                lbSegments.Items.Add(objScripMaster);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "AddScripItem", ex);
            }
        }

        /// <summary>
        /// To show the window
        /// </summary>
        /// <param name="windowAnchor">window anchoring point</param>
        /// <param name="referenceElement">Ref ui element</param>
        /// <param name="referenceAnchor">Anchoring point of the parent window</param>
        /// <param name="isModal">True if modal</param>
        public void DisplayWindow(Anchor windowAnchor, FrameworkElement referenceElement, Anchor referenceAnchor, bool isModal, int timerMilliseconds)
        {
            try
            {
                // The window is positioned relative to referenceElement before it is shown, either
                // modally or modelessly.
                Position(windowAnchor, referenceElement, referenceAnchor);
                if (isModal)
                    ShowModal();
                else
                    Show();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "DisplayWindow", ex);
            }
        }



        /// <summary>
        /// Loads the scrip master in background
        /// </summary>
        public void LoadScripMaster()
        {
            try
            {
                objlstSegments = IxtaVel.Common.User.AllowedSegments;
                foreach (string item in objlstSegments)
                {
                    // Each segment gets its own ScripMaster whose completion is routed to the
                    // background handler, not to the one that closes the window.
                    ScripMaster objScripMaster = new ScripMaster();
                    objScripMaster.MappedMarketSegmentId = Convert.ToInt32(item);
                    objScripMaster.evtDownloadCounthandler += new ScripMaster.DownloadCountHandler(objScripMaster_evtDownloadCounthandlerBG);
                    objScripMaster.LoadScrips(objScripMaster.MarketSegmentId.ToString());                    
                }
            }
            
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "LoadScripMasterInBackGround", ex);
            }
        }

        private void objScripMaster_evtDownloadCounthandlerBG()
        {
            try
            {
                // This shares the same counter as the foreground handler, so completion is reached
                // once callbacks equal the number of allowed segments.
                nCounter++;
                if (nCounter == objlstSegments.Count)
                {
                    // Posts a message tagged "LOGIN", carrying the NNSL223 text and the current
                    // time, to ResponseStore before raising download completion. Unlike the
                    // foreground path, the window is not closed here.
                    ResponseStore.SendOnlineResponse(new OnlineResponse()
                    {
                        MsgData = ConfigManager.dMsgMaster["NNSL223"],
                        MsgTime = TradingMethods.GetCurrentTime(),
                        OrderSide = "LOGIN"
                    });
                    ScripMaster.InvokeSMDownloadComplete();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMasterWindow.cs", "objScripMaster_evtDownloadCounthandlerBG", ex);
            }
        }
    }
}
