/*
 * Observable record of the signed-in user's nickname, id, role, country and profile image.
 */
using Loxodon.Framework.Observables;

//온라인 접속한 사용자 정보
public class UserProfile : ObservableObject
{
    public string NickName;
    public string Uid;
    public string Role;
    public string CountryCode;   
    public ProfileImage ProfileImageData = new ProfileImage();
}
