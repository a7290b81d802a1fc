/*
 * Carries one news item's fields as received: vendor codes, categories and data as string lists,
 * and every other field, including Active, as a single string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace IxtaVel.Trading
{
    public class NewsResponse
         {
            
                 /// <summary>
                 /// The lists stay null until they are assigned, so check them before enumerating.
                 /// </summary>
                 public List<string> VendorCodes { get; set; }
                 public string NewsId { get; set; }
                 public string OldToken { get; set; }
                 public List<string> Categories { get; set; }
                 public List<string> Data { get; set; }
                 /// <summary>
                 /// Active is text rather than a bool, so callers compare its string value.
                 /// </summary>
                 public string Active { get; set; }
                 public string Headline { get; set; }
                 public string Type { get; set; }
                 public string Mode { get; set; }
                 public string MsgCategory { get; set; }
            

        }

 }
