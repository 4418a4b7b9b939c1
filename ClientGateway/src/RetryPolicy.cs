/*
 * Gives the SignalR client its reconnect delays and logs each attempt; the wait grows from 5
 * seconds to 1 minute to 10 minutes as retries mount, and null is never returned, so reconnecting
 * never stops by itself.
 */
using System;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;

namespace ClientGateway
{
   //controling the time between tries to reconnect during lost connection
   public class RetryPolicy : IRetryPolicy
   {
      
      private readonly ILogger<DataLoadGatewayClient> _logger;
      public RetryPolicy(ILogger<DataLoadGatewayClient> logger)
      {

         _logger = logger;
      }
      public TimeSpan? NextRetryDelay(RetryContext retryContext)
      {
         _logger.LogInformation("Trying to reconnect. Retrys: " + retryContext.PreviousRetryCount.ToString() + " ElpasedTime: " + retryContext.ElapsedTime.ToString());

         // Counts 0 to 9 wait 5 seconds, 10 to 99 one minute, and 100 onward ten minutes.
         if (retryContext.PreviousRetryCount < 10)
         {

            return TimeSpan.FromSeconds(5);
         }
         if (retryContext.PreviousRetryCount < 100)
         {
            return TimeSpan.FromMinutes(1);
         }
         return TimeSpan.FromMinutes(10);

      }
   }
}
