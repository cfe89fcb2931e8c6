/*
 * Prints sample revision-report lines by reading static text properties from five resource classes
 * and filling the templates with string.Format. It then reads one template under a de-DE culture
 * and clears that culture again.
 */
using System;
using System.Globalization;
using AutoMate.Resources.Revisions.Conditions;
using AutoMate.Resources.Revisions.Metadata;
using AutoMate.Resources.Revisions.Processes;
using AutoMate.Resources.Revisions.Tasks;
using AutoMate.Resources.Revisions.Workflows;

// Writes a few lines of a revision report with the library's texts.
Console.WriteLine(string.Format(ProcessResources.ProcessPropertyChanged, "Priority", "Normal", "High"));

Console.WriteLine(ConditionResources.PerformanceGeneralMonitor);
Console.WriteLine(string.Format(ConditionResources.ConditionPropertyChildPropertyEnabledDisabled,
    "Schedule", "Holidays", MetadataResources.Commondisabled));

// Builds one line by joining two texts with the Separator text between them.
Console.WriteLine(MetadataResources.SystemDefaultAgent + MetadataResources.Separator + MetadataResources.VarTypeText);
Console.WriteLine(string.Format(MetadataResources.ObjectRename, "Nightly backup", "Weekly backup"));

Console.WriteLine(TaskResources.TaskPriorityIfConditionNotMet);
Console.WriteLine(string.Format(TaskResources.StepMoveFormat, "Send e-mail", 4, 7));

Console.WriteLine(WorkflowResources.Var_RegionName);
// WFItem_Labeled is filled first, from WFItem_Wait and "Pause", and that result becomes argument 0
// of WFItem_Moved, followed by the two coordinates.
Console.WriteLine(string.Format(WorkflowResources.WFItem_Moved,
    string.Format(WorkflowResources.WFItem_Labeled, WorkflowResources.WFItem_Wait, "Pause"), "(10, 20)", "(40, 20)"));

// A culture with no texts of its own falls back to the neutral ones.
ProcessResources.Culture = new CultureInfo("de-DE");
Console.WriteLine("de-DE: " + string.Format(ProcessResources.ProcessPropertyChanged, "Priority", "Normal", "High"));
// Culture is static state, so it is set back to null once the de-DE line is written.
ProcessResources.Culture = null;
