/*
 * A view model for a prize card slot that holds two user profiles, a prize chip value and a list
 * of five card ids. The constructor copies up to five supplied record images into the list and
 * fills any position left without an image with the placeholder value.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;

public class PrizeCardSlot : ClubCommandBase
{
    /// <summary>
    /// Placeholder stored in any card position that has no supplied image, and the initial value of
    /// all five positions.
    /// </summary>
    private const ushort InvalidRecord = 53;

    public bool IsSingle { get; set; } = true;
    
    public UserProfile AvatarLeft { get; }
    public UserProfile AvatarRight { get; }
    public ClubChipViewModel Prize { get; }
    
    public ObservableList<ushort> Cards { get; } =
        new ObservableList<ushort>()
        {
            InvalidRecord,
            InvalidRecord,
            InvalidRecord,
            InvalidRecord,
            InvalidRecord
        };
    
    public PrizeCardSlot(int prefabIndex, Loxodon.Framework.Services.IServiceContainer container, long playerNo, System.Collections.Generic.List<ushort> recordImages) : base(prefabIndex, container, -1L)
    {
        AvatarLeft = new UserProfile();
        AvatarRight = new UserProfile();
        // The prize value is set from playerNo, and the chip view model is built with Club taken
        // from the base class.
        Prize = new ClubChipViewModel(Club){Value = playerNo};

        int i = 0;
        int recordNums = Cards.Count;
        int recordImageCount = recordImages.Count;

        // For example, with three images, positions 0 to 2 are copied and positions 3 and 4 get
        // InvalidRecord. Images beyond the fifth are ignored, and a null list throws at its Count.
        for (; i < recordNums ; ++i)
        {
            if (recordImageCount <= i)
            {
                Cards[i] = InvalidRecord;
            }
            else
            {
                Cards[i] = recordImages[i];
            }
        }
        
    }
    
}
