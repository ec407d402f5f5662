using System;
using System.Windows.Controls;
using EvviBex.Models;
using EvviBex.Node.Base;

namespace EvviBex.Node.Audio
{
    /// <summary>
    /// Configurator node for audio, listed by the lab-manager wizard (GUID 5A09D386-…) and by the
    /// console's applied-profile view. Its model carries no settings, so applying and rolling back
    /// change nothing and the page is empty.
    /// </summary>
    public class AudioController : ConfiguratorControllerBase
    {
        private AudioData _data = new AudioData();

        public AudioController()
        {
            ModelType = _data.ModelType;
        }

        public override bool Apply() => true;

        public override bool ApplyUserConfiguration() => true;

        public override bool IsApplied() => true;

        public override bool IsUserConfigurationApplied() => true;

        public override bool RollBack() => true;

        public override bool RollBackUserConfiguration() => true;

        public override void LoadModelData(IModelData data)
        {
            if (data is AudioData audioData)
                _data = audioData;
        }

        public override IModelData SaveModelData() => _data;

        public override void LoadUI()
        {
            Page = new Page { DataContext = _data };
            IsInputComplete = true;
        }
    }
}
