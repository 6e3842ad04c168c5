/*
 * Extends the angular resolution with preset selection and reports ResolutionType.PresetAngles.
 * The preset type and the list of supported presets are read from and written to the
 * IResolutionPresetProxy of the same held proxy object, translated through a private four-entry
 * table. The sub-level is kept only in this object and fixed at level 0.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    internal class ResolutionPresetAngular : ResolutionAngular, Interfaces.Scanner.IResolutionPreset
    {
        public ResolutionPresetAngular(IScanResolutionProxy proxyObject)
            : base(proxyObject)
        {
            // Only sub-level 0 is offered, and SubLevel is a plain property that is never sent to
            // the proxy.
            ListSupportedSubLevel = new[] { 0 };
            SubLevel = 0;
        }

        public override Interfaces.Scanner.ResolutionType ResolutionType =>
            Interfaces.Scanner.ResolutionType.PresetAngles;
        public IEnumerable<Interfaces.Scanner.PresetType> ListSupportedPresetTypes
        {
            get
            {
                // As an iterator, this queries the proxy only when the sequence is enumerated, and
                // again on each enumeration, mapping each proxy value back to a PresetType.
                foreach (var p in ResolutionPresetProxy.listSupportedPresetTypes())
                {
                    yield return PresetTypeMap.Map.MapValueToKey(p);
                }
            }
        }
        public IEnumerable<int> ListSupportedSubLevel { get; }

        public int SubLevel { get; set; }

        private IResolutionPresetProxy ResolutionPresetProxy =>
            IScanResolutionProxy.getResolutionPreset(ProxyObject);

        public PresetType PresetType
        {
            get => PresetTypeMap.Map.MapValueToKey(ResolutionPresetProxy.getPresetType());

            set => ResolutionPresetProxy.setPresetType(PresetTypeMap.Map.MapKeyToValue(value));
        }

        bool IEquatable<IScanResolution>.Equals(IScanResolution other)
        {
            // A null, or a different ResolutionType, is unequal before presets are compared, so a
            // PresetSpeed with the same Fine preset does not match. Only objects whose type and
            // preset both match fall through to the base comparison.
            if (other == null || other.ResolutionType != this.ResolutionType) return false;
            if (!(other is IResolutionPreset) ||
                (other as IResolutionPreset).PresetType != this.PresetType) return false;
            return base.Equals(other);
        }

        private class PresetTypeMap : MappingTable<PresetTypeMap, PresetType, PresetTypeProxy>
        {
            protected override void Fill()
            {
                Add(Interfaces.Scanner.PresetType.Coarse, PresetTypeProxy.PresetType_Coarse);
                Add(Interfaces.Scanner.PresetType.Fine, PresetTypeProxy.PresetType_Fine);
                Add(Interfaces.Scanner.PresetType.Standard, PresetTypeProxy.PresetType_Standard);
                Add(Interfaces.Scanner.PresetType.SuperFine, PresetTypeProxy.PresetType_SuperFine);
            }
        }
    }
}
