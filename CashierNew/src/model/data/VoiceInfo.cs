/*
 * Stores the voice mode, which starts at 1 rather than 0.
 */
namespace CashierNew.application.model.data
{
  class VoiceInfo
    {
      private int voiceModel = 1;

      public int VoiceModel
      {
          get { return voiceModel; }
          set { voiceModel = value; }
      }
    }
  
}
