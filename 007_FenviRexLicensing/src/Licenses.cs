/*
 * Gates licensed features behind per-feature checks and runs tools only after those checks pass.
 * Each feature has a public CheckForXLicense method that forwards to a
 * CheckForXLicenseWithoutProxy method. That method passes a feature-specific identifier, a second
 * identifier shared by all checks, and an empty argument list to ExecutionServices.ExecuteMethod.
 * No check returns a value: a check passes by returning normally and fails by throwing. The
 * launcher methods LaunchProtectedTool, LaunchProtectedToolFunction and IsSpLicenceValid always
 * call VerifyStores first and then the caller's delegate. They turn NotLicensedException or
 * LicenseProxyException from either step into a fixed warning dialog. The class has no fields, so
 * nothing here remembers an earlier result, and each check call reaches ExecuteMethod again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Gui.Forms;
using FenviRex.Revit.Extentions.Utilities;
using Slps.Engine.Execution.Internal;
using Sp.Agent;
using Sp.Agent.Execution;

namespace FenviRex.Licensing;

/// <summary>
/// Holds only static methods and one private exception type. The checks are independent of each
/// other: none calls another, so passing one check never implies that a related check passed.
/// </summary>
public static class Licenses
{
    /// <summary>
    /// Public entry for one feature check. To get the standard warning dialog on failure, call it
    /// inside the delegate given to LaunchProtectedTool, LaunchProtectedToolFunction or
    /// IsSpLicenceValid. Called anywhere else, the exception from the inner call reaches the caller
    /// unhandled.
    /// </summary>
    public static void CheckForCncExporterLicense()
    {
        // Adds nothing to the inner call; any exception thrown there passes straight through this
        // wrapper.
        CheckForCncExporterLicenseWithoutProxy();
    }

    /// <summary>
    /// NoInlining stops the JIT from merging this method into its public wrapper, so it stays a
    /// separate method with its own frame at run time. Every WithoutProxy method in the class has
    /// this attribute and this same shape, so copy both exactly when adding a feature.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCncExporterLicenseWithoutProxy()
    {
        // A new, empty argument array is created on every call. None of the checks passes
        // arguments, and the array is never filled before the call.
        object[] parameters = [];
        // Only the first identifier changes from one check to the next. The second identifier, the
        // null slots and the empty array are the same in every check, so a new check should copy
        // them unchanged and supply only its own first identifier. Nothing here catches
        // exceptions, so whatever ExecuteMethod throws becomes this check's failure.
        ExecutionServices.ExecuteMethod(null, "4FDF1CEAA3664A78A8BE9B6C36C85175", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The CNC metal check and the plain CNC exporter check above have different identifiers, so a
    /// caller that needs both must call both.
    /// </summary>
    public static void CheckForCncMetalExporterLicense()
    {
        CheckForCncMetalExporterLicenseWithoutProxy();
    }

    /// <summary>
    /// This is the only WithoutProxy method declared private, so code outside the class can reach
    /// it only through CheckForCncMetalExporterLicense. Its siblings are public and can also be
    /// called directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CheckForCncMetalExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "892925E3386A4B569DA22ADB5BB8B033", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The Bvx exporter check and the Bvx2 paneling exporter check further down are separate. This
    /// one never runs that one.
    /// </summary>
    public static void CheckForHundeggerBvxExporterLicense()
    {
        CheckForHundeggerBvxExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForHundeggerBvxExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "2FB206DE36D943A8B0A1A17029098D7C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// CutOpeningPro and the CutOpeningFree check further down use different identifiers. Code that
    /// accepts either edition has to try each check and handle each failure itself.
    /// </summary>
    public static void CheckForCutOpeningProLicense()
    {
        CheckForCutOpeningProLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCutOpeningProLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "B0A4FF78BB534BEB89F064A9EF791583", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForExcel2RLicense()
    {
        CheckForExcel2RLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForExcel2RLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "5282D4FFFFEA493487903F5B1E187E58", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// FabWindow and SmartWindow are separate checks, each with its own identifier.
    /// </summary>
    public static void CheckForFabWindowLicense()
    {
        CheckForFabWindowLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFabWindowLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "7BC64BDF6D9A4EB7A9EE8B67FA06D95C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartWindowLicense()
    {
        CheckForSmartWindowLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartWindowLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "127426AEEE6E4345BBEF851774531E65", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartAssembliesLicense()
    {
        CheckForSmartAssembliesLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartAssembliesLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "124EA75C3C0147D697616306662FC70A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartHelpLicense()
    {
        CheckForSmartHelpLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartHelpLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D4FB2E04B7E94A7183C80D5375C25DDF", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The plain SmartBrowser check stands apart from the Free, Power, Pro and Simple checks near
    /// the end of the class. Nothing in this class links them, so passing one tier doesn't cover
    /// any other.
    /// </summary>
    public static void CheckForSmartBrowserLicense()
    {
        CheckForSmartBrowserLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "C34A0107A90D4F6CB93494196A44CC0D", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForBimTreeLicense()
    {
        CheckForBimTreeLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBimTreeLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "9FCAD148200549C5878A6267010DD6D7", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The floor panel layout check has a counterpart for roofs, RoofPanelLayout, further down. The
    /// two are called and fail independently.
    /// </summary>
    public static void CheckForFloorPanelLayoutLicense()
    {
        CheckForFloorPanelLayoutLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorPanelLayoutLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "3E71AE21F3404881B5AB062A6F5A67D1", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForPanelPackerLicense()
    {
        CheckForPanelPackerLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForPanelPackerLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "8BC6B949618841FD95E18B55B4F3CB6E", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// Beam, column and wall reinforcement each have their own check. A tool spanning several
    /// element types has to run each relevant check before its work starts.
    /// </summary>
    public static void CheckForBeamReinforcementLicense()
    {
        CheckForBeamReinforcementLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBeamReinforcementLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D76EA8AC3E9C4A38B82F48592E8BE056", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForBuildingEnergyLicense()
    {
        CheckForBuildingEnergyLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBuildingEnergyLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "FC7330471EC04200A3CC9860EB8DC202", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWoodFramingCltLicense()
    {
        CheckForWoodFramingCltLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWoodFramingCltLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "A3C7E232D6494ECC9549E486CDCA36D2", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForColumnReinforcementLicense()
    {
        CheckForColumnReinforcementLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForColumnReinforcementLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "B7F3E5735EF34C2EA7F56EC30AA921D8", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartDocumentationLicense()
    {
        CheckForSmartDocumentationLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDocumentationLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "9FF86AAC5D344A3F9D35221B33841A1C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForDynamicLegendLicense()
    {
        CheckForDynamicLegendLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForDynamicLegendLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "41079BF9905A4D56A78A6C46DEE46A54", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The base Floor check differs from the FloorM, FloorC, FloorLt and FloorSip checks further
    /// down. Each variant goes through its own identifier.
    /// </summary>
    public static void CheckForFloorLicense()
    {
        CheckForFloorLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "4CF8F61BD1B54E8EB57D67B09077E365", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForInsertElementsLicense()
    {
        CheckForInsertElementsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForInsertElementsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "860C2FC77EE345738A4FE2D78EA0A327", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRasManagerLicense()
    {
        CheckForRasManagerLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRasManagerLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "09571941DAF44E0FBBED78F397071B56", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The base Roof check is independent of RoofM, RoofMSandwichPanels and RoofSip, which appear
    /// later with their own identifiers.
    /// </summary>
    public static void CheckForRoofLicense()
    {
        CheckForRoofLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "389377192F244EBFB42947F1EF63DA03", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartConnectionsLicense()
    {
        CheckForSmartConnectionsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartConnectionsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "9D50ECA4027E4F65BFD3BF402D2F3B33", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartDiffusersLicense()
    {
        CheckForSmartDiffusersLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDiffusersLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "51B004BE687F4C2386E6425D5EC9F930", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartDimensionsLicense()
    {
        CheckForSmartDimensionsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDimensionsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "A4A68D3D4A6F41CCB87E09FE0D5EBD1A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartFloorsLicense()
    {
        CheckForSmartFloorsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartFloorsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "E76CB8D252924C94A13AEC4E82BCD511", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// SmartHangers and the MepHangersNew check further down are distinct. Each has its own
    /// identifier and its own exception path.
    /// </summary>
    public static void CheckForSmartHangersLicense()
    {
        CheckForSmartHangersLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartHangersLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "3195847D49DF48EF970F8E5F28FEA7D8", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartSelectLicense()
    {
        CheckForSmartSelectLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSelectLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D01986ED860F4ECFB87015E95424A552", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartSheetsLicense()
    {
        CheckForSmartSheetsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSheetsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D636513701104ABF8731D3C2EC5F54AA", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartSprinklersLicense()
    {
        CheckForSmartSprinklersLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSprinklersLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "331AE4B343CA462CB285B3629C3A2F66", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// SmartViews and SmartviewsSip are separate checks. Note the different casing in the later
    /// method's name when calling it.
    /// </summary>
    public static void CheckForSmartViewsLicense()
    {
        CheckForSmartViewsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartViewsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "7D8CDD6988584F3397587E1E02237287", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartWallsLicense()
    {
        CheckForSmartWallsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartWallsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "8BF06AB16942418EA107AF6182B3C7E9", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSortCopeLicense()
    {
        CheckForSortCopeLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSortCopeLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "7C82D9AD71FE49AAAC026F45227B676F", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSortMarkLicense()
    {
        CheckForSortMarkLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSortMarkLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "78A8CE14E24246A39FD61F9EB0073447", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForUValueLicense()
    {
        CheckForUValueLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForUValueLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "3B3088BC08F6425C8B60C5BC156FC99A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The base Wall check doesn't cover the WallM, WallLt, WallMRockzero, WallMSandwichPanels,
    /// WallSip, WallOak, WallMCurtainWalls or WallMVentilated checks further down. Each of those
    /// runs on its own.
    /// </summary>
    public static void CheckForWallLicense()
    {
        CheckForWallLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "218071FC12F24538A97F1DAE71A32239", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallReinforcementLicense()
    {
        CheckForWallReinforcementLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallReinforcementLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "ED035D520E504296ABF7B31858784727", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRoofPanelLayoutLicense()
    {
        CheckForRoofPanelLayoutLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofPanelLayoutLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "FC18F7D94BBC4463AD9081B2DE3C5382", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRHeatingLicense()
    {
        CheckForRHeatingLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRHeatingLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "5508CAD0EE134D48B898CE089B509BD0", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForHundeggerBvx2PanelingExporterLicense()
    {
        CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "1F1223FADF554752A2C6BFB0FA567920", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// Randek and RandekCdt4 are two exporter checks with different identifiers. Neither calls the
    /// other.
    /// </summary>
    public static void CheckForRandekExporterLicense()
    {
        CheckForRandekExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRandekExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "ECA7326D509C4D8A833FC90A931C0199", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The Weinmann exporters (Btlx, Btl, BtlClt, Wup and WupMetal) each have their own check pair.
    /// Btl and Btlx are separate methods, so take care to call the one matching the export format.
    /// </summary>
    public static void CheckForWeinmannBtlxExporterLicense()
    {
        CheckForWeinmannBtlxExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlxExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "63509E6C8CE44CFA9F8FCB861E69D013", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWeinmannBtlExporterLicense()
    {
        CheckForWeinmannBtlExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "91A4FC4F6B584D95BF864C577EF28081", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWeinmannBtlCltExporterLicense()
    {
        CheckForWeinmannBtlCltExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlCltExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "6A6627CA52A64CBF8D8575F8464C606B", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWeinmannWupExporterLicense()
    {
        CheckForWeinmannWupExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannWupExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "E28C7516372B496B9FE6526826051098", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWeinmannWupMetalExporterLicense()
    {
        CheckForWeinmannWupMetalExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannWupMetalExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "DCBAE729D2E14017B449A838932FB6A2", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRandekCdt4ExporterLicense()
    {
        CheckForRandekCdt4ExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRandekCdt4ExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "91292D02C16841E68524E2656A7C3427", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// Easyframe and EasyframeEzx are separate checks. Passing this one says nothing about the Ezx
    /// exporter.
    /// </summary>
    public static void CheckForEasyframeExporterLicense()
    {
        CheckForEasyframeExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForEasyframeExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "4200438D44DB4955B737F0851067FC89", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForEasyframeEzxExporterLicense()
    {
        CheckForEasyframeEzxExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForEasyframeEzxExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "A406E2C7DB7A49F48049215DDB4E803C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSpidaSsfExporterLicense()
    {
        CheckForSpidaSsfExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSpidaSsfExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "8C1134ACCDBD4F6FA656B59CE7F0153F", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForIn4HornetSawLicense()
    {
        CheckForIn4HornetSawLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForIn4HornetSawLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "E37E43219649429F8F78006C1CEAA97A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForMitekEhxExporterLicense()
    {
        CheckForMitekEhxExporterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForMitekEhxExporterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "8ACD33CF54AE4812A92D16A7B31A2B4A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForPostBeamFramingLicense()
    {
        CheckForPostBeamFramingLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForPostBeamFramingLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "8BA9C73D2A044D3BB770F9A060ED89F4", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForCutOpeningFreeLicense()
    {
        CheckForCutOpeningFreeLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCutOpeningFreeLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "5CDAD24D534140B9A3E5A6C2967EDE4C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// FloorM has its own identifier, separate from the base Floor check. Callers needing either
    /// must pick the specific method.
    /// </summary>
    public static void CheckForFloorMLicense()
    {
        CheckForFloorMLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorMLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "31886ABAB8D244B198603352B2730D89", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForFloorCLicense()
    {
        CheckForFloorCLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorCLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "32A85252205F4027A11BECB306535E5C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForFloorLtLicense()
    {
        CheckForFloorLtLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorLtLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "4B3C580E86304A28A5A1B00E01FBBAD5", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForFloorSipLicense()
    {
        CheckForFloorSipLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorSipLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "776393B2E88F4A129D62EDC93F80D3D9", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRoofMLicense()
    {
        CheckForRoofMLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofMLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "6FDEFB77344E4F5E8B6931A2342F05C2", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRoofMSandwichPanelsLicense()
    {
        CheckForRoofMSandwichPanelsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofMSandwichPanelsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "71C727C8DF184749BAA63A9BEEDF0415", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRoofSipLicense()
    {
        CheckForRoofSipLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofSipLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "F89D5626ABA24CC8AEC2F7B5C27C0875", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The Free, Power, Pro and Simple SmartBrowser tiers each call ExecuteMethod with a different
    /// first identifier. An exception from one tier does not stop a caller from trying another.
    /// </summary>
    public static void CheckForSmartBrowserFreeLicense()
    {
        CheckForSmartBrowserFreeLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserFreeLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "6AD05D1B33964C1C9B86D40B2A29706C", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartBrowserPowerLicense()
    {
        CheckForSmartBrowserPowerLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserPowerLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "551FB54E0D724A26BAB9AF37873CADF3", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartBrowserProLicense()
    {
        CheckForSmartBrowserProLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserProLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "09D309F6E100498F8F5BA9F931521DA3", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartBrowserSimpleLicense()
    {
        CheckForSmartBrowserSimpleLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserSimpleLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "FCCEB8D7A209460AB81CEC9003C2FF74", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForLibraryManagerLicense()
    {
        CheckForLibraryManagerLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForLibraryManagerLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "BD677447564B4F08BF89BB1F23188E29", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForMepHangersNewLicense()
    {
        CheckForMepHangersNewLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForMepHangersNewLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "92D690D1E3D94C40AB93E449ABECE486", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartviewsSipLicense()
    {
        CheckForSmartviewsSipLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartviewsSipLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "B2006771DA1549A2B0317D02FB74DF6E", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// WallM opens a run of wall variant checks. Each is independent of the base Wall check and of
    /// the others.
    /// </summary>
    public static void CheckForWallMLicense()
    {
        CheckForWallMLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "5E75F9F0FEED41E085C8D78EED60EB69", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallLtLicense()
    {
        CheckForWallLtLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallLtLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "C072F0FE21FE4C49BDCE08D045F2FA98", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallMRockzeroLicense()
    {
        CheckForWallMRockzeroLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMRockzeroLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "98F33AF3FA2245BA894BD54FF51A0103", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallMSandwichPanelsLicense()
    {
        CheckForWallMSandwichPanelsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMSandwichPanelsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "ADE53041FCC64815BEE97C2AD3D4455A", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallSipLicense()
    {
        CheckForWallSipLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallSipLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "010FC4C6A47B4AFEA92096F561004E27", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallOakLicense()
    {
        CheckForWallOakLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallOakLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "AF9240712C654AD28155F0AFA6FE9ABA", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallMCurtainWallsLicense()
    {
        CheckForWallMCurtainWallsLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMCurtainWallsLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D657C484DF674F11AAD858AD2CB1804F", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForWallMVentilatedLicense()
    {
        CheckForWallMVentilatedLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMVentilatedLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "C8D5A585BB21473B988ADF61812D38E7", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The Truss checks (Rt, M and Lt) are three separate pairs. A tool supporting several truss
    /// editions must choose which check to run.
    /// </summary>
    public static void CheckForTrussRtLicense()
    {
        CheckForTrussRtLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussRtLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "06D514E2F46F4182B92D75134A058FCE", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForTrussMLicense()
    {
        CheckForTrussMLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussMLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "37F8730AEB6C4A46AEE1C8CCE8BDFA67", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForTrussLtLicense()
    {
        CheckForTrussLtLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussLtLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "DA346E4019A14361B7F95FBCF6F3788D", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// The Rafter and RafterM checks use different identifiers and can pass or fail independently.
    /// </summary>
    public static void CheckForRafterLicense()
    {
        CheckForRafterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRafterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "6E6D92D6BF5A4507A37C84B56B4F8236", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForRafterMLicense()
    {
        CheckForRafterMLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRafterMLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "B68648E6209D4E87BA6EC2EF74AE33FB", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartCodeLicense()
    {
        CheckForSmartCodeLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartCodeLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "D7E0409767DA41989DEE29B190214AA1", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartCoordinatesLicense()
    {
        CheckForSmartCoordinatesLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartCoordinatesLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "C6E632A2DC264FF69AE06FFCC0F60D86", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    public static void CheckForSmartFilterLicense()
    {
        CheckForSmartFilterLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartFilterLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "E13AD8CB3F744B05BB87B0DC0D052DFB", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// This is the last feature check. Below it are the launchers that wrap calls to these checks
    /// and the shared VerifyStores step.
    /// </summary>
    public static void CheckForSmartReviewLicense()
    {
        CheckForSmartReviewLicenseWithoutProxy();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartReviewLicenseWithoutProxy()
    {
        object[] parameters = [];
        ExecutionServices.ExecuteMethod(null, "2EE818B7F74647D1812ADB240C0EF6F6", "B24BD0F02A5A72352C9F6F9BBAE44457",
            parameters, null, null);
    }

    /// <summary>
    /// Runs a tool behind the licensing gate and reports failure to the user instead of to the
    /// caller. The try block covers the delegate as well as VerifyStores, so a check placed first
    /// inside the delegate aborts the rest of it. Example: with () =&gt; { CheckForRoofLicense();
    /// Run(); }, if the check throws NotLicensedException, Run never executes and the warning
    /// dialog appears.
    /// </summary>
    public static void LaunchProtectedTool(Action startMethod)
    {
        try
        {
            // A null delegate returns silently: no VerifyStores call, no dialog and no error.
            if (startMethod == null)
                return;
            // Must run before the delegate. VerifyStores catches its own exceptions, so the
            // delegate still runs even when that step fails.
            VerifyStores();
            // Exceptions from the tool's own work are caught by the same handlers as license
            // failures, so LaunchProtectedTool itself returns normally in every caught case.
            startMethod();
        }
        catch (Exception e) when (e is NotLicensedException or LicenseProxyException)
        {
            // The filter sends only NotLicensedException and LicenseProxyException here. The
            // dialog text is fixed and does not include anything from the exception.
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }
        catch (Exception exception)
        {
            // Every other exception, including ones from the tool's own logic, goes to
            // ExceptionHandler.Show and is not rethrown.
            ExceptionHandler.Show(exception);
        }
    }

    /// <summary>
    /// Same flow as LaunchProtectedTool, but it reports the outcome. It returns true only when
    /// VerifyStores and the delegate both finish without an exception escaping. A null delegate
    /// gives false without a dialog. Any caught exception gives false after the dialog or the
    /// handler runs.
    /// </summary>
    public static bool LaunchProtectedToolFunction(Func<bool> startMethod)
    {
        try
        {
            if (startMethod == null)
                return false;
            VerifyStores();
            // The delegate's bool is not kept. The result depends only on whether it threw: a
            // delegate that returns false without throwing still makes this method return true.
            startMethod();
            // Reached only when the delegate finished normally. Any exception skips this line and
            // ends at the return false below.
            return true;
        }
        catch (Exception e) when (e is NotLicensedException or LicenseProxyException)
        {
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }
        catch (Exception exception)
        {
            ExceptionHandler.Show(exception);
        }

        // Shared exit for both catch branches. Either a license warning or a general handler ran
        // before false is returned.
        return false;
    }

    /// <summary>
    /// Takes an Action, typically one of the CheckForX methods, and reports whether it ran without
    /// a license exception. Unlike the two launchers above, it catches only license failures. Any
    /// other exception from the delegate propagates to the caller. Example: passing
    /// CheckForWallLicense shows the dialog and returns false when that check throws
    /// NotLicensedException, while an InvalidOperationException thrown by the delegate escapes this
    /// method.
    /// </summary>
    public static bool IsSpLicenceValid(Action checkLicence)
    {
        try
        {
            // A null delegate gives false without a dialog and without calling VerifyStores.
            if (checkLicence == null)
                return false;
            // Called before the delegate, as in the other launchers. Its exceptions are caught
            // inside it and never reach this method's filter.
            VerifyStores();
            checkLicence();
            // Reaching this line means the delegate returned normally, so the result is true.
            return true;
        }
        catch (Exception e) when (e is NotLicensedException or LicenseProxyException)
        {
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }

        // Reached only after the license warning has been shown.
        return false;
    }

    /// <summary>
    /// Shared first step of all three launchers. It checks that the SpAgent stores are initialized
    /// and then calls Distributed.Acquire. Both calls sit in a catch-all, so this method never
    /// passes an exception to its callers and has no return value to report failure.
    /// </summary>
    private static void VerifyStores()
    {
        try
        {
            // Runs before Acquire. If it throws, the catch below skips Acquire entirely and the
            // launcher goes on to the delegate.
            SpAgent.Configuration.VerifyStoresInitialized();
            // The selector ignores its argument and always yields an empty string array, so no
            // names are passed to Acquire from here.
            SpAgent.Distributed.Acquire(_ => Array.Empty<string>());
        }
        catch
        {
        }
    }

    private static void CheckForLicenseWithProxy(string featureName)
    {
    }

    /// <summary>
    /// Private, so code outside Licenses can neither throw nor catch this type by name. Within the
    /// class, each of the three launcher filters treats it exactly like NotLicensedException and
    /// shows the same warning dialog.
    /// </summary>
    private class LicenseProxyException : Exception
    {
    }
}
