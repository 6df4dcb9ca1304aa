/*
 * Satisfies ICutsPrecollector without analysis, ignoring both arguments and returning the Cuts
 * list, which stays empty unless assigned.
 */
using System.Collections.Generic;
using FenviRex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using FenviRex.GeometryAnalyzer.Models;

namespace FenviRex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
	public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
	{
		// Hands back the stored list itself, so callers editing the result also change Cuts.
		return Cuts;
	}

	public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
}
