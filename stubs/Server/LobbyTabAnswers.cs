// Stand-in for the game's lobby server (LS): the lobby tabs' answers (the balances the Me tab asks for), in the game's own packets.
using System;
using System.Collections.Generic;
using tortenia;

namespace Server
{
    public partial class Account
    {
        // What the account holds of each currency but diamonds (jewel), by the currency's ItemKind name.
        public Dictionary<string, long> balances = new Dictionary<string, long>();

        public long Balance(ItemKind kind_)
        {
            return ItemKind.jewel == kind_ ? jewel : balances.TryGetValue(kind_.ToString(), out long value) ? value : 0;
        }
    }

    public static class LobbyTabAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1041, (c, po, key) => GetBalance(c, po, world_));
        }

        // One entry for each currency whose bit the request sets, with what the account holds of it.
        private static void GetBalance(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Get_Balance_REQ req = new ProfileMessages.P_Get_Balance_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Get_Balance_RES res = new ProfileMessages.P_Get_Balance_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, req_currency_bits = req.req_currency_bits
            };
            lock (world_)
            {
                foreach (CurrencyFlags flag in Enum.GetValues(typeof(CurrencyFlags)))
                {
                    if (CurrencyFlags.none != flag && flag == (req.req_currency_bits & flag) && Enum.TryParse(flag.ToString(), out ItemKind kind))
                        res.datas.Add(c_.Account.BalanceOf(kind));
                }
            }
            Console.WriteLine("LS balance " + req.req_currency_bits + ": " + string.Join(", ", res.datas.ConvertAll(b => b.curr_ty + " " + b.value)));
            c_.Send(res);
        }
    }
}
