/*
 * Defines an Outlook add-in module on Add-in Express. It registers itself with COM, exposes the
 * running instance and its host Outlook application, and builds a ribbon tab holding one group
 * with a large "Call" button. The constructor turns on visual styles and then builds the ribbon
 * controls. Every control is created with the shared components container, so Dispose releases
 * them together.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace RenvaLia.Belbevo.ClickToCall {
  [ProgId("ClickToCall.AddinModule")]
  [Guid("39B76595-25DF-43DA-BD9F-F3296795C56B")]
  public class AddinModule : ADXAddinModule
  {
    /// <summary>
    /// Owns the ribbon controls. InitializeComponent assigns it, GetContainer creates it if it is
    /// still null, and Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public AddinModule()
    {
      // Visual Styles  
      System.Windows.Forms.Application.EnableVisualStyles();
      
      // Runs after visual styles are enabled, so they are already on when the ribbon controls are
      // built.
      InitializeComponent();
    }

    public override System.ComponentModel.IContainer GetContainer()
    {
      // A caller reaching this before InitializeComponent still gets a container, not null.
      if (components == null)
        components = new System.ComponentModel.Container();
      return components;
    }

    /// <summary>
    /// Runs during COM registration of the assembly and hands the type to the library's
    /// registration.
    /// </summary>
    [ComRegisterFunction()]
    public static void AddinRegister(Type t)
    {
      ADXAddinModule.ADXRegister(t);
    }

    [ComUnregisterFunction()]
    public static void AddinUnregister(Type t)
    {
      ADXAddinModule.ADXUnregister(t);
    }

    public static AddinModule CurrentInstance
    {
      get
      {
          // The as-cast yields null when no instance exists or the current one is another module
          // type.
          return ADXAddinModule.CurrentInstance as AddinModule;
      }
    }

    public Microsoft.Office.Interop.Outlook._Application OutlookApp
    {
      get
      {
        // Yields null when the host is not Outlook.
        return this.HostApplication as
          Microsoft.Office.Interop.Outlook._Application;
      }
    }

    /// <summary>
    /// Wired to the Call button's OnClick in InitializeComponent.
    /// </summary>
    private void btnCall_OnClick(object sender, IRibbonControl control, bool pressed)
        {

        }
    #region form designer
        protected override void Dispose(bool disposing) 
        {
            // Skipped when disposing is false, so managed components are released only on an
            // explicit Dispose.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        private void InitializeComponent ()
        {this.components = new System.ComponentModel.Container();
            this.belbevoRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.grpVoipCenter = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnCall = new AddinExpress.MSO.ADXRibbonButton(this.components);
            // 
            // belbevoRibbonTab
            // 
            this.belbevoRibbonTab.Caption = "Belbevo";
            // Builds the nesting: the tab holds the group, and the group holds the button.
            this.belbevoRibbonTab.Controls.Add(this.grpVoipCenter);
            this.belbevoRibbonTab.Id = "adxRibbonTab_9f26973dc5cd471bb06d81157c2b08b3";
            // IdMso names a built-in Office tab, so the group is placed on that existing tab.
            this.belbevoRibbonTab.IdMso = "TabContact";
            // The tab, group and button all use the same Ribbons value, so they appear in the same
            // ribbons.
            this.belbevoRibbonTab.Ribbons = ((AddinExpress.MSO.ADXRibbons)(32L));
            // 
            // grpVoipCenter
            // 
            this.grpVoipCenter.Caption = "VoipCenter";
            this.grpVoipCenter.Controls.Add(this.btnCall);
            this.grpVoipCenter.Id = "adxRibbonGroup_8ed43ece118d464d9897dd3582e549ce";
            this.grpVoipCenter.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.grpVoipCenter.Ribbons = ((AddinExpress.MSO.ADXRibbons)(32L));
            // 
            // btnCall
            // 
            this.btnCall.Caption = "Call";
            this.btnCall.Id = "adxRibbonButton_6864dce9ba2942fbb88792254d4ed063";
            this.btnCall.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnCall.Ribbons = ((AddinExpress.MSO.ADXRibbons)(32L));
            this.btnCall.Size = AddinExpress.MSO.ADXRibbonXControlSize.rxcsLarge;
            this.btnCall.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnCall_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "ClickToCall";
            // Restricts the add-in to Outlook, which OutlookApp relies on.
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
    }
        #endregion
        private ADXRibbonTab belbevoRibbonTab;
    private ADXRibbonGroup grpVoipCenter;
    private ADXRibbonButton btnCall;
    }
} // namespace - end
